/*
 * Cross-fades eight UIPanels in response to switchUI events. SetActiveUI sets every target alpha
 * to 0, then raises the chosen screen's target. Every listed screen except Game also raises the
 * navigator panel. Update eases each panel's actual alpha toward its target every frame, so a
 * switch fades instead of cutting.
 */
using UnityEngine;

public class UISwitcher : MonoBehaviour {

	public UIPanel game;
	public UIPanel profile;
	public UIPanel weapons;
	public UIPanel shop;
	public UIPanel settings;
	public UIPanel bestiary;
	public UIPanel navigator;
	public UIPanel achievements;

	private float gameAlpha;
	private float profileAlpha;
	private float weaponsAlpha;
	private float shopAlpha;
	private float settingsAlpha;
	private float bestiaryAlpha;
	private float navigatorAlpha;
	private float achievementsAlpha;

	/// <summary>
	/// Lerp factor per second; at 60 fps each frame closes about 10 / 60 ≈ 0.17 of the remaining
	/// gap.
	/// </summary>
	private float speed = 10f;

	private void Start () {
		// The starting targets show only the game screen.
		profileAlpha = weaponsAlpha = shopAlpha = settingsAlpha = bestiaryAlpha = navigatorAlpha = achievementsAlpha = 0f;
		gameAlpha = 1f;
	}

	void OnEnable () {
		// Events are heard only while this component is enabled.
		GameEventManager.switchUI += SetActiveUI;
	}
	void OnDisable () {
		GameEventManager.switchUI -= SetActiveUI;
	}
	
	private void SetActiveUI (UINames name) {
		gameAlpha = 0f;
		profileAlpha = 0f;
		weaponsAlpha = 0f;
		shopAlpha = 0f;
		settingsAlpha = 0f;
		bestiaryAlpha = 0f;
		navigatorAlpha = 0f;
		achievementsAlpha = 0f;
		// Any UINames value without a case leaves every target at 0, fading out all panels.
		switch (name) {
			case UINames.Game: gameAlpha = 1f; break;
			case UINames.Profile: profileAlpha = 1f; navigatorAlpha = 1f; break;
			case UINames.Weapons: weaponsAlpha = 1f; navigatorAlpha = 1f; break;
			case UINames.Shop: shopAlpha = 1f; navigatorAlpha = 1f; break;
			case UINames.Bestiary: bestiaryAlpha = 1f; navigatorAlpha = 1f; break;
			case UINames.Settings: settingsAlpha = 1f; navigatorAlpha = 1f; break;
			case UINames.Achievements: achievementsAlpha = 1f; navigatorAlpha = 1f; break;
		}
	}

	private	void Update () {
		// Mathf.Lerp clamps t to 1, so a frame of 0.1 s or longer snaps straight to the target.
		game.alpha = Mathf.Lerp(game.alpha, gameAlpha, speed * Time.deltaTime);
		profile.alpha = Mathf.Lerp(profile.alpha, profileAlpha, speed * Time.deltaTime);
		weapons.alpha = Mathf.Lerp(weapons.alpha, weaponsAlpha, speed * Time.deltaTime);
		shop.alpha = Mathf.Lerp(shop.alpha, shopAlpha, speed * Time.deltaTime);
		settings.alpha = Mathf.Lerp(settings.alpha, settingsAlpha, speed * Time.deltaTime);
		bestiary.alpha = Mathf.Lerp(bestiary.alpha, bestiaryAlpha, speed * Time.deltaTime);
		navigator.alpha = Mathf.Lerp(navigator.alpha, navigatorAlpha, speed * Time.deltaTime);
		achievements.alpha = Mathf.Lerp(achievements.alpha, achievementsAlpha, speed * Time.deltaTime);
	}
}
