/*
 * Keeps the running score in a static field read by the score display. UpdateHighScore saves it to
 * PlayerPrefs as NewScore and replaces HighScore only when it is strictly greater; GetInt returns
 * 0 for a missing key.
 */
using System;
using UnityEngine;
[Serializable]
public class HighScores : MonoBehaviour
{
    [NonSerialized]
		public static HighScores instance;
		
		[NonSerialized]
		public static int score;
		
	    public bool HighScoreUpdated;
		
		public virtual void Awake() {
			instance = (HighScores)FindObjectOfType(typeof(HighScores));	
			
			
			HighScoreUpdated = false;
			
		
		}
		
		
		public virtual void UpdateHighScore ()
		{
			PlayerPrefs.SetInt ("NewScore", score);
			
			//기존 하이스코어 꺼내오기
			int highScore = PlayerPrefs.GetInt ("HighScore");
			
			//기존하이스코어보다 높으면
			if (score > highScore) {
				PlayerPrefs.SetInt ("HighScore", score);
			}
			HighScoreUpdated = true;
		}
		
		public virtual void AddToScore (int value)
		{
			score += value;
		}
}
