/*
 * Every fifth physics step, copies the static HighScores.score into the TextMesh as zero-padded
 * seven-digit text, so 42 shows as 0000042.
 */
using UnityEngine;

[System.Serializable]
public class GUIScore_game : MonoBehaviour
{
public int myScore;
private TextMesh textMesh;

private int gapCnt;

public virtual void Start () {
	textMesh = (TextMesh)this.gameObject.GetComponent(typeof(TextMesh));
}

public virtual void FixedUpdate () {
	gapCnt++;
	if(gapCnt >= 5){
		gapCnt = 0;
		myScore = HighScores.score;
		textMesh.text = myScore.ToString ("D7");
	}

}
}
