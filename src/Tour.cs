/*
 * Shows a pre-match screen for the current stop of a 13-event season, then loads the match scene.
 * Awake restores the static tour and rank from PlayerPrefs, restarts the season once tour reaches
 * 14 and raises a non-positive rank to 1. On its first Update the component disables itself and
 * starts tournament. That coroutine fills the tagged UILabels, shows the event's UITexture and
 * sets exactly one of the four static surface flags. It then waits, activates EMTransition and
 * loads "Tennis Round". The statics keep their values after the scene change.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tour : MonoBehaviour {

/// <summary>
/// Activated one second before the scene load, so the transition plays over the end of the screen.
/// </summary>
public GameObject EMTransition;

/// <summary>
/// Selects which block of tournament runs. Only the values 1 to 13 have a block; any other value
/// leaves the labels unchanged and never loads the scene. Because it is static, a value set earlier
/// in the session survives when there is no saved key.
/// </summary>
public static int tour = 1;
/// <summary>
/// Shown as text in the labelrank label. Awake keeps it at 1 or higher when it is loaded from
/// PlayerPrefs.
/// </summary>
public static int rank = 100;

public void Awake(){
if(PlayerPrefs.HasKey("Tour")){
tour = PlayerPrefs.GetInt("Tour");
if(tour >= 14){
tour=1;
rank = 100;
PlayerPrefs.SetInt("Tour",1);
PlayerPrefs.SetInt("Rank",100);
}
}

if(PlayerPrefs.HasKey("Rank")){
rank = PlayerPrefs.GetInt("Rank");
// A saved rank of 0 or below is lifted to 1 and written back. For example, a saved -3 becomes 1.
if(rank <= 0){
rank=1;
PlayerPrefs.SetInt("Rank",1);
}
}

}


/// <summary>
/// Runs once: the script turns itself off, and the coroutine writes the labels, then activates the
/// transition and loads the scene.
/// </summary>
public void Update () {
// Disabling the component first stops Update from running on later frames. Without it, a new
// coroutine, and so a new scene load, would start every frame.
enabled = false;
StartCoroutine(tournament());

}


/// <summary>
/// The blocks are separate ifs rather than else-ifs. tour never changes inside the coroutine, so at
/// most one block matches. If a tagged object is missing, FindGameObjectWithTag gives null and the
/// coroutine stops with an exception before the scene loads.
/// </summary>
public IEnumerator tournament ()  {
// The last event waits 6 seconds before the transition; every other block waits 5.
if(tour == 13 ){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 13/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Masters";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Hard";
// Concatenating with empty strings turns the integer rank into label text.
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Master").GetComponent<UITexture>().enabled = true;
// Each block sets one surface flag to true and the other three to false. Hard-court events set
// Hardb.hardb, and the Toronto block sets Hardg.hardg.
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = true;
Hardg.hardg = false;
yield return new WaitForSeconds (6);
// Showing the transition one second before LoadLevel lets it appear while the screen is still up.
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
// Loads the match scene by name. The surface flags, tour and rank set above are static, so they
// keep their values after the load.
Application.LoadLevel("Tennis Round");
}

if(tour == 12 ){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 12/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Paris Bercy";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Hard";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Paris Bercy").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = true;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");
}

if(tour ==11){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 11/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "New York";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Hard";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("New York").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = true;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}



if(tour == 10){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 10/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Cincinnati";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Hard";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Cincinnati").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = true;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");
}


// The only block that labels its surface Carpet, and the only one that sets Hardg.hardg to true.
if(tour == 9){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 9/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Toronto";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Carpet";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Toronto").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = false;
Hardg.hardg = true;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}


// The only block with Surface: Grass, and the only one that sets Grass.grass to true.
if(tour == 8){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 8/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "London";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Grass";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("London").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = true;
Hardb.hardb = false;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");
}


// Events 4 to 7 are the clay block, and each of them sets Clay.clay to true.
if(tour == 7){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 7/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Paris";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Clay";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Paris").GetComponent<UITexture>().enabled = true;
Clay.clay = true;
Grass.grass = false;
Hardb.hardb = false;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}



if(tour == 6){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 6/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Rome";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Clay";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Rome").GetComponent<UITexture>().enabled = true;
Clay.clay = true;
Grass.grass = false;
Hardb.hardb = false;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}


if(tour == 5 ){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 5/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Madrid";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Clay";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Madrid").GetComponent<UITexture>().enabled = true;
Clay.clay = true;
Grass.grass = false;
Hardb.hardb = false;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}


if(tour == 4 ){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 4/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Monte-Carlo";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Clay";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
// The texture tag here is "Montecarlo", which is spelled differently from the label text
// "Monte-Carlo"; the scene's tag must match this spelling.
GameObject.FindGameObjectWithTag("Montecarlo").GetComponent<UITexture>().enabled = true;
Clay.clay = true;
Grass.grass = false;
Hardb.hardb = false;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}



if(tour == 3 ){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 3/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Miami";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Hard";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Miami").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = true;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}



if(tour ==2 ){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 2/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Indian Wells";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Hard";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Indian Wells").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = true;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}


// The opening event, reached on a new season, after the reset in Awake, or when no Tour key has
// been saved.
if(tour == 1){
GameObject.FindGameObjectWithTag("labeltournament").GetComponent<UILabel>().text = "Tournament 1/13";
GameObject.FindGameObjectWithTag("labeltour").GetComponent<UILabel>().text = "Australia";
GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Surface: Hard";
GameObject.FindGameObjectWithTag("labelrank").GetComponent<UILabel>().text ="" +rank+ "";
GameObject.FindGameObjectWithTag("Australia").GetComponent<UITexture>().enabled = true;
Clay.clay = false;
Grass.grass = false;
Hardb.hardb = true;
Hardg.hardg = false;
yield return new WaitForSeconds (5);
EMTransition.gameObject.SetActive (true);
yield return new WaitForSeconds (1);
Application.LoadLevel("Tennis Round");}

}


}
