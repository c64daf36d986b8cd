/*
 * Lays out, shows and hides an on-screen controller built from a scene object named
 * "ControllerGUI", with its children ControllerPanel (a background, eight ControllerBtn buttons,
 * and ControllerView and ControllerTrack) and ControllerInputPanel (PrimaryPanel and SubPanel).
 * loadResources fills the sprite fields from Resources. setupGUIPosition then places every panel
 * relative to PixelPerfectCamera.nativeHalfResolution, gives the background a sprite and caches
 * the A/B input button transforms. The remaining methods toggle Canvas, Button or Image
 * components, or swap sprites. Within this class the sprite fields are set only by loadResources
 * and the button transforms only by setupGUIPosition, so methods that read them need those calls
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ControllerGUISystem {
	
	//コントローラーGUIのスプライト
	public Sprite	m_sprite_controller_view_active;
	public Sprite	m_sprite_controller_view_inactive;
	public Sprite	m_sprite_controller_track_active;
	public Sprite	m_sprite_controller_track_inactive;
	public Sprite	m_sprite_operationA_active;
	public Sprite	m_sprite_operationA_inactive;
	public Sprite	m_sprite_operationB_active;
	public Sprite	m_sprite_operationB_inactive;
	public Sprite	m_sprite_background_iphone;
	public Sprite	m_sprite_background_ipad;

	//パネル情報
	public Transform	m_tBtnOperationInputA;
	public Transform	m_tBtnOperationInputB;
	
	
	/// <summary>
	/// コントローラーGUIに使用するリソースをロードする。
	/// </summary>
	public void loadResources() {
		
		//入力キー用のリソースをロード
		m_sprite_controller_view_active = Resources.Load<Sprite>("button_controller_view_active");
		m_sprite_controller_view_inactive = Resources.Load<Sprite>("button_controller_view_inactive");
		m_sprite_controller_track_active = Resources.Load<Sprite>("button_controller_track_active");
		m_sprite_controller_track_inactive = Resources.Load<Sprite>("button_controller_track_inactive");
		m_sprite_operationA_active = Resources.Load<Sprite>("button_operation_active");
		m_sprite_operationA_inactive = Resources.Load<Sprite>("button_operation_inactive");
		m_sprite_operationB_active = Resources.Load<Sprite>("button_operation_active");
		m_sprite_operationB_inactive = Resources.Load<Sprite>("button_operation_inactive");
		m_sprite_background_iphone = Resources.Load<Sprite>("controller_frame");
		m_sprite_background_ipad = Resources.Load<Sprite>("controller_frame_ipad");
	}
	
	/// <summary>
	/// Sets up controller GUI panel position.
	/// </summary>
	public void setupGUIPosition(){
		
		//コンテナのベース起点
		float bx = 1.5f;	//コントローラーGUI全体の位置横調整
		float by = 1.5f;	//コントローラーGUI全体の位置縦調整

		//オリジン
		Transform tBase = GameObject.Find("ControllerGUI").transform;
		// Puts the root near the bottom-left corner. For example, with a native half resolution of
		// (10, 6), ox = -10 + 0.75 = -9.25 and oy = -6 + 0.75 = -5.25.
		float ox = (-PixelPerfectCamera.nativeHalfResolution.x) + (bx*0.5f);
		float oy = (-PixelPerfectCamera.nativeHalfResolution.y) + (by*0.5f);
		tBase.GetComponent<RectTransform>().position = new Vector3 (ox, oy, - 4f);
		

		//ボタンコントローラの基本起点
		Transform tControllerInputPanel = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		m_tBtnOperationInputA = tControllerInputPanel.FindChild("PrimaryPanel").transform.FindChild("BtnInputA");
		m_tBtnOperationInputB = tControllerInputPanel.FindChild("PrimaryPanel").transform.FindChild("BtnInputB");		
		
		
		//配置調整用 各仮想ボタンの起点を設定
		float xb = 0.5f;
		float xh = bx*3.85f;
		float x = bx*0.9f;
		float y = by*0.48f;		
		
		Transform tCPanel = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		
		// Shifts the whole ControllerPanel by (0.75, 0.75) in local space. Every child position
		// below is relative to this panel.
		float cpx = bx * 0.5f;
		float cpy = by * 0.5f;
		tCPanel.GetComponent<RectTransform>().localPosition = new Vector3 (cpx, cpy, 0f);
        // Only modes 10, 100 and 1 position the background and buttons. Any other value of
        // m_system_screen_use_mode leaves their existing positions, sprite and scale as they were,
        // but the input panels below are still placed.
        if (GameEngine.m_system_screen_use_mode == 10 || GameEngine.m_system_screen_use_mode == 100)
        {

            //パネルのコンテナポジションの設定
            Vector3 vControllerPanelBase = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (bx * 0.5f), (by * 0.25f) + (by * 0.5f), 0f);
            tCPanel.FindChild("Background").GetComponent<Transform>().localPosition = vControllerPanelBase;
            //背景の画像を切り替え、座標と大きさを調整
            tCPanel.FindChild("Background").GetComponent<Image>().sprite = m_sprite_background_iphone;
            // Uses a 16 x 4 scale here, against 20 x 4 in mode 1. The z scale is 0.
            tCPanel.FindChild("Background").transform.localScale = new Vector3(16f, 4f, 0f);

            // Buttons 0 to 3 form the left cross around (halfX - xh - 0.75, xb + 0.75). Btn0 goes
            // right by x, Btn1 down by y, Btn2 left by x and Btn3 up by y. With halfX = 10, Btn0
            // lands at (10 - 5.775 + 1.35 - 0.75, 1.25) = (4.825, 1.25).
            Vector3 vControllerPanelLeft0 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh + x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn0").GetComponent<RectTransform>().localPosition = vControllerPanelLeft0;
            Vector3 vControllerPanelLeft1 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh - (bx * 0.5f), (xb - y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn1").GetComponent<RectTransform>().localPosition = vControllerPanelLeft1;
            Vector3 vControllerPanelLeft2 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh - x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn2").GetComponent<RectTransform>().localPosition = vControllerPanelLeft2;
            Vector3 vControllerPanelLeft3 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh - (bx * 0.5f), (xb + y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn3").GetComponent<RectTransform>().localPosition = vControllerPanelLeft3;

            // Buttons 4 to 7 repeat the same cross pattern mirrored to the right, around (halfX +
            // xh - 0.75, xb + 0.75).
            Vector3 vControllerPanelRight0 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh + x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn4").GetComponent<RectTransform>().localPosition = vControllerPanelRight0;
            Vector3 vControllerPanelRight1 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh - (bx * 0.5f), (xb - y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn5").GetComponent<RectTransform>().localPosition = vControllerPanelRight1;
            Vector3 vControllerPanelRight2 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh - x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn6").GetComponent<RectTransform>().localPosition = vControllerPanelRight2;
            Vector3 vControllerPanelRight3 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh - (bx * 0.5f), (xb + y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn7").GetComponent<RectTransform>().localPosition = vControllerPanelRight3;

            //中間のボタンの位置
            Vector3 vControllerView = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (bx * 0.5f) - (bx * 0.5f), by * 0.45f, 0f);
            tCPanel.FindChild("ControllerView").GetComponent<RectTransform>().localPosition = vControllerView;
            Vector3 vControllerETrack = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + (bx * 0.5f) - (bx * 0.5f), by * 0.45f, 0f);
            // The sprite set by displayTrackButtonActive/Inactive is applied to this object, and
            // its Button and Image are what show/hideControllerTrackButton toggle.
            tCPanel.FindChild("ControllerTrack").GetComponent<RectTransform>().localPosition = vControllerETrack;

        }
        else if (GameEngine.m_system_screen_use_mode == 1)
        {
            // Widens the cross spacing to 1.5 * 4.6 = 6.9, so the crosses move further apart to
            // match the wider 20-unit background. The rest of the branch repeats the formulas
            // above.
            xh = bx * 4.6f;

            //パネルのコンテナポジションの設定
            Vector3 vControllerPanelBase = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (bx * 0.5f), (by * 0.25f) + (by * 0.5f), 0f);
            tCPanel.FindChild("Background").GetComponent<Transform>().localPosition = vControllerPanelBase;
            //背景の画像を切り替え、座標と大きさを調整
            tCPanel.FindChild("Background").GetComponent<Image>().sprite = m_sprite_background_ipad;
            tCPanel.FindChild("Background").transform.localScale = new Vector3(20f, 4f, 0f);

            Vector3 vControllerPanelLeft0 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh + x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn0").GetComponent<RectTransform>().localPosition = vControllerPanelLeft0;
            Vector3 vControllerPanelLeft1 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh - (bx * 0.5f), (xb - y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn1").GetComponent<RectTransform>().localPosition = vControllerPanelLeft1;
            Vector3 vControllerPanelLeft2 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh - x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn2").GetComponent<RectTransform>().localPosition = vControllerPanelLeft2;
            Vector3 vControllerPanelLeft3 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - xh - (bx * 0.5f), (xb + y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn3").GetComponent<RectTransform>().localPosition = vControllerPanelLeft3;

            Vector3 vControllerPanelRight0 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh + x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn4").GetComponent<RectTransform>().localPosition = vControllerPanelRight0;
            Vector3 vControllerPanelRight1 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh - (bx * 0.5f), (xb - y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn5").GetComponent<RectTransform>().localPosition = vControllerPanelRight1;
            Vector3 vControllerPanelRight2 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh - x - (bx * 0.5f), xb + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn6").GetComponent<RectTransform>().localPosition = vControllerPanelRight2;
            Vector3 vControllerPanelRight3 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + xh - (bx * 0.5f), (xb + y) + (by * 0.5f), 0f);
            tCPanel.FindChild("ControllerBtn7").GetComponent<RectTransform>().localPosition = vControllerPanelRight3;

            //中間のボタンの位置
            Vector3 vControllerView = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (bx * 0.5f) - (bx * 0.5f), by * 0.45f, 0f);
            tCPanel.FindChild("ControllerView").GetComponent<RectTransform>().localPosition = vControllerView;
            Vector3 vControllerETrack = new Vector3(PixelPerfectCamera.nativeHalfResolution.x + (bx * 0.5f) - (bx * 0.5f), by * 0.45f, 0f);
            tCPanel.FindChild("ControllerTrack").GetComponent<RectTransform>().localPosition = vControllerETrack;
        }
		
		//インプットパネルのコンテナポジションの設定
		Transform tCInputPanel = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		tCInputPanel.GetComponent<RectTransform>().localPosition = new Vector3 (0f, 0f, 0f);
		
		//プライマリーパネルのポジション設定・調整
		Transform tCIPPrimaryPanel = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform.FindChild("PrimaryPanel").transform;
		// The primary panel goes at (halfX, halfY + 1.5) and the sub panel below it at (halfX,
		// 1.5). With halfY = 6, that is heights 7.5 and 1.5.
		float cipx = PixelPerfectCamera.nativeHalfResolution.x;
		float cipy = PixelPerfectCamera.nativeHalfResolution.y + (by*1f);
		tCIPPrimaryPanel.GetComponent<RectTransform>().localPosition = new Vector3 (cipx, cipy, 0f);
		
		//サブパネルのポジション設定・調整
		Transform tCIPSubPanel = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform.FindChild("SubPanel").transform;
		float cipsx = PixelPerfectCamera.nativeHalfResolution.x;
		float cipsy = 0f + (by*1f);
		tCIPSubPanel.GetComponent<RectTransform>().localPosition = new Vector3 (cipsx, cipsy, 0f);		
	}	




	// ****************************************
	//	各コントロールパネルを出す、隠す関連の処理
	// ****************************************
	
	/// <summary>
	/// コントローラーパネルのGUIを非表示にする
	/// </summary>
	public void hideControllerPanelGUI(){
		// Hiding turns off the Canvas, not the GameObject. The object stays active, so
		// GameObject.Find and FindChild still locate it for showControllerPanelGUI and the other
		// methods.
		Transform tController = GameObject.Find("ControllerGUI").transform;
		tController.FindChild("ControllerPanel").GetComponent<Canvas>().enabled = false;

	}
	
	/// <summary>
	/// コントローラーパネルのGUIを表示する
	/// </summary>
	public void showControllerPanelGUI(){
		Transform tController = GameObject.Find("ControllerGUI").transform;
		tController.FindChild("ControllerPanel").GetComponent<Canvas>().enabled = true;
		
	}
	
	/// <summary>
	/// インプットGUIを非表示にする（プライマリー、サブ両方のパネルを非表示にする処理だが、
	/// 例外を作りたいため、以下の関数を使用してください。）
	/// </summary>
	public void hideControllerInputPanelGUI(){
		// Hides the primary panel first, then the sub panel. Each step toggles only that panel's
		// Canvas.
		hideControllerInputPanelPrimaryGUI();
		hideControllerInputPanelSubGUI();
	}


	/// <summary>
	/// インプットGUIを表示する（プライマリー、サブ両方のパネルを表示する処理だが、
	/// 例外を作りたいため、以下の関数を使用してください。）
	/// </summary>
	public void showControllerInputPanelGUI(){
		// Showing the primary panel also refreshes the A/B labels, so this method needs the cached
		// button transforms.
		showControllerInputPanelPrimaryGUI();
		showControllerInputPanelSubGUI();		
	}

	/// <summary>
	/// インプットパネルのサブパネルGUIを非表示にする
	/// </summary>
	public void hideControllerInputPanelSubGUI(){
		// Toggles only the SubPanel Canvas. The Delete button's own Button state is controlled
		// separately by enable/disableInputPanelDeleteButton.
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("SubPanel").GetComponent<Canvas>().enabled = false;
	}
	
	/// <summary>
	/// インプットパネルのサブパネルGUIを表示する
	/// </summary>
	public void showControllerInputPanelSubGUI(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("SubPanel").GetComponent<Canvas>().enabled = true;
	}
	
	/// <summary>
	/// インプットパネルのプライマリーパネルGUIを非表示にする
	/// </summary>
	public void hideControllerInputPanelPrimaryGUI(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("PrimaryPanel").GetComponent<Canvas>().enabled = false;
	}
	
	/// <summary>
	/// インプットパネルのプライマリーパネルGUIを表示する
	/// </summary>
	public void showControllerInputPanelPrimaryGUI(){
		// Shows the panel, then rewrites both labels. This ensures the current language text and
		// font are applied whenever the panel appears.
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("PrimaryPanel").GetComponent<Canvas>().enabled = true;
		
		//ラベルを表示
		updateControllerInputSelectText();
	}
	
	/// <summary>
	/// 全てのコントローラーボタンのラベルを言語に従って切り替える。（Select言語を集約させているため、
	/// テキストの表示のアップデートをするためには、この関数を呼び出す必要がある。）
	/// </summary>
	public void updateControllerInputSelectText(){
		// GetComponentInChildren returns the first Text on the button object or its descendants,
		// so any extra Text placed under the button could receive this label instead. Both buttons
		// get the same select text and font.
		Text labelA = m_tBtnOperationInputA.GetComponentInChildren<Text>();
		labelA.text = GameEngine.m_languageSystem.getControllerSelectText();
		GameEngine.m_languageSystem.setLanguageFont(labelA);
			
		Text labelB = m_tBtnOperationInputB.GetComponentInChildren<Text>();
		labelB.text = GameEngine.m_languageSystem.getControllerSelectText();
		GameEngine.m_languageSystem.setLanguageFont(labelB);
	}
	
	
	
	
	// ****************************************
	//	ボタン毎の出す、隠す関連の処理
	// ****************************************
	
	
	//観測ページに遷移するボタン
	/// <summary>
	/// 観測ページに遷移するボタンを非表示にする
	/// </summary>
	public void hideControllerViewButton(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		// Disabling both the Button and its Image hides the button and stops clicks while leaving
		// the object active, so show can find it again.
		t.FindChild("ControllerView").GetComponent<Button>().enabled = false;
		t.FindChild("ControllerView").GetComponent<Image>().enabled = false;
	}
	
	/// <summary>
	/// 観測ページに遷移するボタンを表示する
	/// </summary>
	public void showControllerViewButton(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		t.FindChild("ControllerView").GetComponent<Button>().enabled = true;
		t.FindChild("ControllerView").GetComponent<Image>().enabled = true;
	}
	
	/// <summary>
	/// 観測ページに遷移するボタンをアクティブの見た目に変更する
	/// </summary>
	public void displayViewButtonActive(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		// Swaps only the sprite. Visibility and clickability are left to the show/hide methods.
		t.FindChild("ControllerView").GetComponent<Image>().sprite = m_sprite_controller_view_active;
	}
	
	/// <summary>
	/// 観測ページに遷移するボタンをインアクティブの見た目に変更する
	/// </summary>
	public void displayViewButtonInactive(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		t.FindChild("ControllerView").GetComponent<Image>().sprite = m_sprite_controller_view_inactive;
	}
	
	
	//トラックページに遷移するボタン
	/// <summary>
	/// トラックページに遷移するボタンを非表示にする
	/// </summary>
	public void hideControllerTrackButton(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		// Same pattern as the view button: the Button and Image components are turned off, not the
		// object.
		t.FindChild("ControllerTrack").GetComponent<Button>().enabled = false;
		t.FindChild("ControllerTrack").GetComponent<Image>().enabled = false;
	}
	
	/// <summary>
	/// トラックページに遷移するボタンを表示する
	/// </summary>
	public void showControllerTrackButton(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		t.FindChild("ControllerTrack").GetComponent<Button>().enabled = true;
		t.FindChild("ControllerTrack").GetComponent<Image>().enabled = true;
	}
	
	/// <summary>
	/// トラックページに遷移するボタンをアクティブの見た目に変更する
	/// </summary>
	public void displayTrackButtonActive(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		t.FindChild("ControllerTrack").GetComponent<Image>().sprite = m_sprite_controller_track_active;
	}
	
	/// <summary>
	/// トラックページに遷移するボタンをインアクティブの見た目に変更する
	/// </summary>
	public void displayTrackButtonInactive(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerPanel").transform;
		t.FindChild("ControllerTrack").GetComponent<Image>().sprite = m_sprite_controller_track_inactive;
	}
	
	
	
	/// <summary>
	/// コントローラー情報パネル：A・レフトパネルのボールアイコンをアクティブの見た目に切り替える。
	/// </summary>
	public void displayOperationAButtonActive(){
		// Besides the sprite, this turns the label Text on. The inactive method never turns it
		// off, so the label stays visible after switching back.
		m_tBtnOperationInputA.GetComponent<Image>().sprite = m_sprite_operationA_active;
		m_tBtnOperationInputA.GetComponentInChildren<Text>().enabled = true;
	}
	/// <summary>
	/// コントローラー情報パネル：A・レフトパネルのボールアイコンをインアクティブの見た目に切り替える。
	/// ※引数falseの場合は、スプライトがアクティブの場合のみインアクティブに切り替える。
	/// ※引数trueの場合は、強制的にインアクティブに切り替える。
	/// </summary>
	public void displayOperationAButtonInactive(bool forceInactive){
		// When forceInactive is false, the sprite changes only if the current sprite is the active
		// one. Any other sprite set on the Image is left untouched.
		Image image = m_tBtnOperationInputA.GetComponent<Image>();
		if (forceInactive || image.sprite == m_sprite_operationA_active) {
			image.sprite = m_sprite_operationA_inactive;
		}		
	}	
	
	/// <summary>
	/// コントローラー情報パネル：B・ライトパネルのボールアイコンをアクティブの見た目に切り替える。
	/// </summary>
	public void displayOperationBButtonActive(){
		// Mirrors displayOperationAButtonActive for the B button, re-enabling its label Text as
		// well.
		m_tBtnOperationInputB.GetComponent<Image>().sprite = m_sprite_operationB_active;
		m_tBtnOperationInputB.GetComponentInChildren<Text>().enabled = true;
	}
	/// <summary>
	/// コントローラー情報パネル：B・ライトパネルのボールアイコンをインアクティブの見た目に切り替える。
	/// ※引数falseの場合は、スプライトがアクティブの場合のみインアクティブに切り替える。
	/// ※引数trueの場合は、強制的にインアクティブに切り替える。
	/// </summary>
	public void displayOperationBButtonInactive(bool forceInactive){
		// Same rule as the A button: without forceInactive, only the active B sprite is replaced.
		Image image = m_tBtnOperationInputB.GetComponent<Image>();
		if (forceInactive || image.sprite == m_sprite_operationB_active) {
			image.sprite = m_sprite_operationB_inactive;
		}				
	}	
	
	
	//インプットパネルClose・消去系ボタン
	/// <summary>
	/// インプット情報パネルのCLOSEボタンを使用不可にする。
	/// ※消して非表示にはしない。
	/// </summary>
	public void disableInputPanelCloseButton(){
		// Only the Button component is disabled, so the close button stays drawn but ignores
		// clicks.
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("PrimaryPanel").transform.FindChild("BtnCloseInputPrimaryPanel").GetComponent<Button>().enabled = false;
	}
	/// <summary>
	/// インプット情報パネルのCLOSEボタンを使用可能にする。
	/// ※表示はしない。
	/// </summary>
	public void enableInputPanelCloseButton(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("PrimaryPanel").transform.FindChild("BtnCloseInputPrimaryPanel").GetComponent<Button>().enabled = true;
	}
	/// <summary>
	/// インプット情報パネルのAボタンを使用不可にする。
	/// ※消して非表示にはしない。
	/// </summary>
	public void disableInputPanelOperationAButton(){
		// Affects clicks only. The sprite and label state set by the display methods are left
		// unchanged.
		m_tBtnOperationInputA.GetComponent<Button>().enabled = false;
	}
	/// <summary>
	/// インプット情報パネルのAボタンを使用可能にする。
	/// ※表示はしない。
	/// </summary>
	public void enableInputPanelOperationAButton(){
		m_tBtnOperationInputA.GetComponent<Button>().enabled = true;
	}
	/// <summary>
	/// インプット情報パネルのBボタンを使用不可にする。
	/// ※消して非表示にはしない。
	/// </summary>
	public void disableInputPanelOperationBButton(){
		m_tBtnOperationInputB.GetComponent<Button>().enabled = false;
	}		
	/// <summary>
	/// インプット情報パネルのBボタンを使用可能にする。
	/// ※表示はしない。
	/// </summary>
	public void enableInputPanelOperationBButton(){
		m_tBtnOperationInputB.GetComponent<Button>().enabled = true;
	}	
	/// <summary>
	/// インプット情報パネルのDeleteボタンを使用不可にする。
	/// ※消して非表示にはしない。
	/// </summary>
	public void disableInputPanelDeleteButton(){
		// The Delete button is looked up under SubPanel, not PrimaryPanel. Only its Button
		// component is toggled, and its Image stays visible.
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("SubPanel").transform.FindChild("BtnInput_Delete").GetComponent<Button>().enabled = false;
			
	}	
	/// <summary>
	/// インプット情報パネルのDeleteボタンを使用可能にする。
	/// ※表示はしない。
	/// </summary>
	public void enableInputPanelDeleteButton(){
		Transform t = GameObject.Find("ControllerGUI").transform.FindChild("ControllerInputPanel").transform;
		t.FindChild("SubPanel").transform.FindChild("BtnInput_Delete").GetComponent<Button>().enabled = true;
		
	}		
	
	
	
	
	
	// ****************************************
	//	その他の処理
	// ****************************************	
	
	/// <summary>
	/// コントローラー関連のオブジェクト類を全て非表示にする
	/// </summary>
	public void hideGUI(){
		// Hides the ControllerPanel Canvas and both input panel Canvases. The individual Button
		// and Image states are kept for when the GUI is shown again.
		hideControllerPanelGUI();
		hideControllerInputPanelGUI();
	}
	/// <summary>
	/// コントローラー関連のオブジェクト類を全て表示にする
	/// </summary>
	public void showGUI(){
		// Shows all three Canvases. Through showControllerInputPanelPrimaryGUI this also refreshes
		// the A/B labels, so setupGUIPosition must have run first.
		showControllerPanelGUI();
		showControllerInputPanelGUI();
	}

		
}
