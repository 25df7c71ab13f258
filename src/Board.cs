/*
 * Shows speed, elapsed time and points on three text meshes, refreshing them only while the board
 * is visible to a camera.
 */
using UnityEngine;

public class Board : MonoBehaviour {
public float speed;
public float time;
public TextMesh speedText;
public TextMesh timeText;
public TextMesh pointsText;
private bool isVisible=false;
void  Start (){
	useGUILayout = false;
}
void  Update (){
if (isVisible){
	speedText.text = string.Format("{0:#,##0}",speed);
	timeText.text = string.Format("{0:#,##0.0}",time);
	// Points are 180 minus time; at time 12.5 this shows 168, since the format rounds to a whole
	// number.
	pointsText.text=string.Format("{0:#,##0}",180-time);
}
}
void OnBecameVisible() {
isVisible=true;
}

void OnBecameInvisible() {
isVisible=false;
}
}
