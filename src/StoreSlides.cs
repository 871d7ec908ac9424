/*
 * Slide panels toggled through a TweenPosition. Show opens a panel once and sets
 * GameStatus.slideActive; Clicked closes it and clears both that flag and GameStatus.slide.
 * GameSlide opens only the panel whose name equals GameStatus.slide.
 */
using UnityEngine;

public class GameSlide : StoreSlide {

	void Start () {
		base.Start();
		if(transform.name.Equals(GameStatus.slide)){
			gameObject.SetActive(true);
			Show();
		}
	}

}

public class SlideControl : MonoBehaviour {
	protected bool clicked = true;
}

public class StoreSlide : SlideControl {

	public TweenPosition _slide;

	public void Start() {
	}
	
	public void Show() {
		if(clicked) {
			GameStatus.slideActive = true;
			clicked = false;
			_slide.Toggle();
		}
	}
	
	public void Clicked() {
		if(!clicked) {
			GameStatus.slideActive = false;
			_slide.Toggle();
		    clicked = true;
			GameStatus.slide = string.Empty;
		}
	}

}
