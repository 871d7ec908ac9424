/*
 * Facebook share button: Start initializes the SDK, and after login it posts a feed story whose
 * name, caption and description follow the Language preference. The public error field records how
 * far the flow got as a code string.
 */
using UnityEngine;

public class Share : MonoBehaviour
{	
	public UILabel _submit;	
	/// <summary>
	/// Progress code: 1 or 2 after init depending on login, 3 plus the login error or text, 4 to 7
	/// through the feed call, 8 on feed success and 9 on feed error.
	/// </summary>
	public string error;
	public string FeedLink= string.Empty;
	
	public string FeedLinkName = string.Empty;
	public string FeedLinkCaption = string.Empty;
	public string FeedLinkDescription = string.Empty;
	public string FeedPicture = string.Empty;
	
	// Use this for initialization
	void Start ()
	{
		FB.Init(SetInit, OnHideUnity, null);		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void StartFBConnection(){
		FB.Login ("email,publish_actions", LoginCallback);		
	}
	
	void SetInit()
	{
		FbDebug.Log ("SetInit");
		
		if(FB.IsLoggedIn){
			error = "1";
			FbDebug.Log("Already logged in");	
		}else{
			error = "2";
		} 				
	}
	
	void OnHideUnity(bool isGameShown)
	{
		FbDebug.Log ("OnHideUnity");
		if (!isGameShown){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
	}
	
	void LoginCallback(FBResult result)
	{
		FbDebug.Log ("LoginCallback");
		Debug.Log("LoginCallback");
		if (!string.IsNullOrEmpty(result.Error))
		{
			error = "3" + result.Error ;
		}else{
			error = "3" + result.Text ;
		}
		if(FB.IsLoggedIn)
		{			
			error = "4";
			CallFBFeed();		
		}				
	}
	
	void CallFBFeed(){		
		error = "5";
		// Language 0 picks the Portuguese texts, any other value the English ones.
		if (PlayerPrefs.GetInt("Language") == 0){						
			FeedLinkDescription = "Baixe Agora Este Jogo!!";
			FeedLinkCaption = "Venha jogar agora este incrivel jogo comigo!";
			FeedLinkName = "Venha jogar esse jogo desafiador!! [Somente para Android]";
		}else{
			FeedLinkDescription = "Download Now This Game!!";
			FeedLinkCaption = "Come now playing this incredible game with me!";
			FeedLinkName = "Come play this game challenging!! [Only for Android]";
		}				
		error = "6";
		// Only the link, its name, caption, description and picture are filled; the other text
		// arguments are empty.
		FB.Feed(
			string.Empty, 
			FeedLink,
			FeedLinkName,
			FeedLinkCaption,
			FeedLinkDescription,        
			FeedPicture,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			null,
			Callback);		
		error = "7";
	}
	
	void Callback(FBResult result)
	{
		if (!string.IsNullOrEmpty(result.Error))
		{			
			Debug.Log("Error Response:\n" + result.Error);	
			error = "9";
		}
		else
		{
			error = "8";
			Debug.Log("Success Response:\n");	
		}		
	}
	
	/// <summary>
	/// Requests /me/scores by GET with a fixed score parameter of 10000; the callback only logs
	/// whether a response object came back.
	/// </summary>
	void CallScores(){		
		int value = 10000;
		var scores = new System.Collections.Generic.Dictionary<string, string>()
		{{"score",value.ToString()}};

		FB.API("/me/scores", Facebook.HttpMethod.GET, LogCallback,scores);
		Debug.Log("Count 0: " + scores["score"]);		
	}
	
	void LogCallback(FBResult response)
	{
		Debug.Log (response != null ? "got profile pic" : "no profile pic");		
	}	
}
