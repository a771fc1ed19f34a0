using UnityEngine;

public class GUIScore_gameOver : MonoBehaviour {
	public int myScore;
	TextMesh textMesh;
	
	int gapCnt;
	public int id;
	void Start(){
		
		// text mesh
		textMesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		// Get Player's Score
		if(id == 0)	myScore = PlayerPrefs.GetInt("NewScore");
		else		myScore = PlayerPrefs.GetInt("HighScore");
		
		// making Score to string to show 
		textMesh.text = myScore.ToString("D7");
	}
}
