/*
 * Leaderboard panel backed by the Facebook SDK. Start blanks the labels and initializes FB;
 * SetInit and LoginCallback switch the single button label to Submit once logged in and load
 * scores. The button either posts the player's total stars to me/scores or starts login, and each
 * finished post reloads the app's score list into the label rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FacebookScore : MonoBehaviour
{	
	
	public List<UILabel> _listScoreLabel;
	public List<UILabel> _listNameLabel;	
	public UILabel _loginSubmit;
	
	void Awake(){
	}
	
	// Use this for initialization
	void Start ()
	{						
		ClearList();
		_loginSubmit.text = "Loading...";
		FB.Init(SetInit, OnHideUnity, null);
	}	
	
	public void StartFBConnection(){		
		FB.Login ("email,publish_actions", LoginCallback);		
	}
	
	void SetInit()
	{
		FbDebug.Log ("SetInit");
		
		if(FB.IsLoggedIn)
		{
			_loginSubmit.text = "Submit";
			CallAllFriendAndOwnScore();
			FbDebug.Log("Already logged in");			
		}else{
			_loginSubmit.text = "Login";
		} 
	}
	
	public void OnClickSubmitOrLogin(){
		
		if(FB.IsLoggedIn)
		{
			SubmitRecord();
		}else{			
			StartFBConnection();
		}
	}
	
	/// <summary>
	/// Freezes game time while the SDK hides the game and restores normal speed when it is shown
	/// again.
	/// </summary>
	void OnHideUnity(bool isGameShown)
	{
		FbDebug.Log ("OnHideUnity");
		if (!isGameShown)
		{
			Time.timeScale = 0;

		} else
		{
			Time.timeScale = 1;
		}
	}
	
	void LoginCallback(FBResult result)
	{
		Debug.Log("Logged: " + FB.IsLoggedIn); 
		if(FB.IsLoggedIn){
			_loginSubmit.text = "Submit";
			CallAllFriendAndOwnScore();	
		}
		
		
	}
	
	public void SubmitRecord(){					
		var scores = new Dictionary<string, string>();
		// The posted score is the total from Stars.GetAllStars, sent as a string.
		scores.Add("score",Stars.GetAllStars().ToString());						
		Debug.Log("UpdateOwnRecordScores: " + scores["score"]);
		FB.API("me/scores", Facebook.HttpMethod.POST, ScoreCallbackMe, scores);						
	}
		
	public void ScoreCallbackMe(FBResult result)
	{
		Debug.Log("Result: " + result.Error);
		CallAllFriendAndOwnScore();
	}
	
	
	void CallAllFriendAndOwnScore(){
		// ScoresCallback fills one label pair per entry, so the request asks for no more entries
		// than there are labels.
		FB.API("app/scores?fields=score,user&limit="+_listScoreLabel.Count, 
			Facebook.HttpMethod.GET, 
			ScoresCallback);
	}
	
	
	
	/// <summary>
	/// Returns an empty list when the response has no data key.
	/// </summary>
	public static List<object> DeserializeScores(string response)
	{		
		var dict = Facebook.MiniJSON.Json.Deserialize(response) as Dictionary<string, object>;
		object data;
		List<object> scoresList = new List<object> ();
		if (dict.TryGetValue ("data", out data))
		{
			scoresList = (List<object>)data;
		}
		return scoresList;		
	}
	
	int getScoreFromEntry(object obj)
	{
		Dictionary<string,object> entry = (Dictionary<string,object>) obj;		
		return Convert.ToInt32(entry["score"]);
	}
	
	void ScoresCallback(FBResult result)
	{
		int count = 0;
		
		FbDebug.Log("ScoresCallback");
		// On error the labels keep their previous text.
		if (result.Error != null)
		{
			FbDebug.Error(result.Error);
			return;
		}				
		
		List<object> fixScores = new List<object>();
		List<object> scoresList = DeserializeScores(result.Text);
		
		Debug.Log("Count: " + scoresList.Count);
		
		foreach(var score in scoresList)
		{
			Dictionary<string,object> scoreDict = (Dictionary<string,object>) score;			
			Dictionary<string,object> userDict = (Dictionary<string,object>) scoreDict["user"];

			string userId = (string)userDict["id"];
			int currentScore = getScoreFromEntry(scoreDict);

			if (string.Equals(userId, FB.UserId))
			{
				FbDebug.Log ("Local players score on server is " + currentScore);
				Debug.Log(currentScore.ToString());
				// For the local player's entry the parsed integer is stored back as a string.
				scoreDict["score"] = currentScore.ToString();
			}
			fixScores.Add(scoreDict);

			// Rows fill in the order the server returned the entries.
			_listScoreLabel[count].text = currentScore.ToString();
			_listNameLabel[count++].text = userDict["name"].ToString();
		}
		
		fixScores.Sort(delegate(object firstObj, object secondObj) {
			// Negating CompareTo sorts descending: scores 50 and 30 give -(1) = -1, so 50 comes
			// first.
			return -getScoreFromEntry(firstObj).CompareTo(getScoreFromEntry(secondObj));
		});
		
	}	
	
	/// <summary>
	/// Shows --- in every name and score row until results arrive.
	/// </summary>
	public void ClearList(){
		foreach(UILabel obj in _listNameLabel){
			obj.text = "---";
		}
		
		foreach(UILabel obj in _listScoreLabel){
			obj.text = "---";
		}
	}
}
