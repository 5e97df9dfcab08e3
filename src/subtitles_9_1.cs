/*
 * Plays a timed run of subtitle lines in one text box and then deactivates a barricade object;
 * pressing G cuts this short by deactivating the barricade and the Script object at once. Start
 * launches the coroutine, and each line shows for four seconds after a one second blank.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class subtitles_9_1: MonoBehaviour
{
public GameObject textBox;
public GameObject barricade;
/// <summary>
/// Deactivated on skip; if this is the object holding this component, deactivating it also stops
/// the coroutine and Update.
/// </summary>
public GameObject Script;

public void Start()
{
    StartCoroutine(TheSequence());
}
/// <summary>
/// A full run is ten cycles of a one second blank plus four seconds of text, so the barricade opens
/// about 50 seconds after Start.
/// </summary>
private IEnumerator TheSequence()
{
    yield return new WaitForSeconds(1f);
    // This first message is the prompt for the key that Update checks, not part of the dialogue.
    textBox.GetComponent<Text>().text = "press [G] to skip";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: Howdy subject";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: this test is different from the others";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: not all tests test your skill";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: We also want to be sure youre not dumb";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: dont worry, its not a math test";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: if youre not dumb, you will pass this level";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: i dont want to bother you anymore";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: let the test ";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    yield return new WaitForSeconds(1f);
    textBox.GetComponent<Text>().text = "Karlson: begin";
    yield return new WaitForSeconds(4f);
    textBox.GetComponent<Text>().text = "";
    // Opening the barricade is the last step, so it stays active for the whole run unless skipped.
    barricade.SetActive(false);
}

public void Update()
{
    // GetKeyDown is true only on the frame the key goes down; if Script is another object, the
    // coroutine keeps changing the text and its final SetActive(false) has no further effect.
    if(Input.GetKeyDown (KeyCode.G)){
        barricade.SetActive(false);
        Script.SetActive(false);
    }
}

}
