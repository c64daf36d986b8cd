/*
 * Shows the player's money as a counter that eases toward GameEngine.m_playerSystem.m_money and
 * pulses the coin icon while the value is changing. Init must run first, because it caches the
 * root, icon and text that every other method uses. Update is not a MonoBehaviour callback, so it
 * must be called from outside once per frame to drive animateMoneyAmount. appearFront and
 * appearBack only move the root's z between -50 and -4.
 */
using UnityEngine;
using UnityEngine.UI;


public class MoneyGUISystem {
	
	public Transform m_prefabGUI;
	
	public Transform m_prefabMoneyIcon;
	
	public const float PI2 = 3.14159f * 2;
	
	public Text m_text;
	
	/// <summary>
	/// The value on screen, which lags behind the real money until the easing catches up.
	/// </summary>
	public int m_currentDisplayMoneyAmount;
	
	/// <summary>
	/// Phase in radians of the sine pulse on the icon; it is wrapped by PI2 while the count
	/// changes.
	/// </summary>
	public float m_animationTimer = 0;
	public float m_animationSpeed = 0;
	
	public void Init() {
		m_prefabGUI = GameObject.Find("MoneyGUI").transform;
		m_prefabMoneyIcon = m_prefabGUI.FindChild("MoneyIcon");
		m_text = m_prefabMoneyIcon.FindChild("Text").GetComponentInChildren<Text>();

	}

	public void setupGUIPosition() {
		float cellWidth = 1.5f;
		float cellHeight = 1.5f;
		
		Transform prefab_GUI = m_prefabGUI;
		
		float buttonX = -PixelPerfectCamera.nativeHalfResolution.x + cellWidth*0.5f;
		float buttonY = -PixelPerfectCamera.nativeHalfResolution.y + cellHeight*0.5f;
		
		
		// screen position
		prefab_GUI.GetComponent<RectTransform>().position = 
			new Vector3( buttonX, buttonY, -4f );
		
		
		Vector3 tempPosition = new Vector3(
			0f,
			PixelPerfectCamera.nativeResolution.y - cellHeight*1f,
			0f
		);
		
		prefab_GUI.FindChild("MoneyIcon").GetComponent<RectTransform>().localPosition = tempPosition;
	}
	
	
	public void setMoneyText(string content) {
		m_text.text = content;
	}
	
	public void hideGUI() {
		m_prefabGUI.GetComponent<Canvas>().enabled = false;
	}
	
	public void showGUI() {
		m_prefabGUI.GetComponent<Canvas>().enabled = true;
	}
	
	public void appearFront() {
		m_prefabGUI.position = new Vector3(
			m_prefabGUI.position.x,
			m_prefabGUI.position.y,
			-50f
		);
	}
	
	public void appearBack() {
		m_prefabGUI.position = new Vector3(
			m_prefabGUI.position.x,
			m_prefabGUI.position.y,
			-4f
		);
	}
	
	public void animateMoneyAmount() {
		
		// Each call closes 5% of the gap, truncated toward zero. For example, a gap of 1000 steps
		// 50, a gap of 30 steps 1, and a gap of 10 truncates to 0 and is then forced to 1.
		int d = GameEngine.m_playerSystem.m_money - m_currentDisplayMoneyAmount;
		
		float changeAmountF = d * 0.05f;
		
		int changeAmount = (int)changeAmountF;
		
		// A gap under 2 snaps to the exact value, and changeAmount stays 0 here, so the pulse
		// takes the settle branch.
		if(Mathf.Abs(d) < 2) {
			m_currentDisplayMoneyAmount = GameEngine.m_playerSystem.m_money;
		}
		else {
			if(changeAmount == 0) {
				if(d > 0) {
					changeAmount = 1;
				}
				else {
					changeAmount = -1;
				}
			}
			m_currentDisplayMoneyAmount += changeAmount;
		}
		
		// ANIMATION
		if(Mathf.Abs(changeAmount) >= 1) {
			// Pulse speed follows the step size, clamped to 0.02 to 0.1 radians per call; a step
			// of 50 gives 2.75, which is clamped to 0.1.
			m_animationSpeed = Mathf.Abs(changeAmountF * 0.055f);
			if(m_animationSpeed > 0.1f) {
				m_animationSpeed = 0.1f;
			}
			else if(m_animationSpeed < 0.02f) {
				m_animationSpeed = 0.02f;
			}
			
			m_animationTimer += m_animationSpeed;
			
			if(m_animationTimer > PI2) {
				m_animationTimer -= PI2;
			}
		}
		else {
			// Once the count stops, speed decays 5% per call. Below 0.02 the phase eases 10% per
			// call toward PI2, where the sine is 0 and the scale returns to 1.
			if(m_animationSpeed > 0.02f) {
				m_animationTimer += m_animationSpeed;
				m_animationSpeed *= 0.95f;
			}
			else {
				// snap to 2pi
				float TD = PI2 - m_animationTimer;
				TD *= 0.1f;
				m_animationTimer += TD;
			}
		}
		
		
		// The scale swings between 0.825 and 1.175.
		m_prefabMoneyIcon.transform.localScale = Vector3.one * (1 + 0.175f * Mathf.Sin(m_animationTimer));
		
		
		// "N0" adds thousands separators and no decimals, in the current culture's format.
		string moneyAmount = m_currentDisplayMoneyAmount.ToString("N0");
		
		setMoneyText(moneyAmount);
		
	}
	
	public void Update() {
		animateMoneyAmount();
	}
}
