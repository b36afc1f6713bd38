/*
 * Shows a four-entry menu: three slot panels, each with text and a screenshot thumbnail, and a
 * corner button, all drawn over a full-screen background. Start launches one coroutine per slot to
 * load a PNG from persistent storage. OnGUI reads the selection index num, which Update moves with
 * the keyboard, to pick each entry's art and GUI enabled state. The cundang1..3 textures stay null
 * until their coroutine succeeds, so a thumbnail appears only once its file has loaded.
 */
using UnityEngine;
using System.Collections;

public class cundang : MonoBehaviour {
	public Texture2D qtnr;
	public GUIStyle  cundang1style;
	public Texture2D cundang1texture;

	public GUIStyle  cundang2style;
	public Texture2D cundang2texture;

	public GUIStyle  cundang3style;
	public Texture2D cundang3texture;

	public GUIStyle  guanbistyle;
	public Texture2D guanbitexture;

	public GUIStyle  wenzistyle;
//-------------------------
    WWW www;
    string localPath1;
    /// <summary>
    /// Null until LoadImage finishes without error; OnGUI tests for null, so a failed load leaves
    /// the slot drawn without a thumbnail.
    /// </summary>
    Texture cundang1;

    WWW www2;
    string localPath2;
    Texture cundang2;

    WWW www3;
    string localPath3;
    Texture cundang3;

    private float horizRatio = 1; //横向比例
    private float vertRatio =  1; //纵向比例

    /// <summary>
    /// StartCoroutine runs each loader up to its first yield at once, so each path must be assigned
    /// before its coroutine starts; the three loads then proceed concurrently.
    /// </summary>
    void Start() {
		//本地路径
		localPath1 = "file://" + Application.persistentDataPath + "/jietu1.png";
		//异步调用
		StartCoroutine(LoadImage());

		localPath2 = "file://" + Application.persistentDataPath + "/jietu2.png";
		//异步调用
		StartCoroutine(LoadImage2());

		localPath3 = "file://" + Application.persistentDataPath + "/jietu3.png";
		//异步调用
		StartCoroutine(LoadImage3());


    }

    //异步调用
    IEnumerator LoadImage() {
        //使用WWW加载图片资源
        www = new WWW(localPath1);
        //获得返回结果
        yield return www;
        //如果失败退出
        if (www.error != null) {
            // On error the texture field is never assigned and stays null, so only the log records
            // the failure.
            Debug.Log(www.error);
            yield break;

        }
        //设置图片的来源
        cundang1 = www.texture;

    }

    /// <summary>
    /// Same flow as LoadImage, for the second slot's file and texture.
    /// </summary>
    IEnumerator LoadImage2() {
        //使用WWW加载图片资源
        www2 = new WWW(localPath2);
        //获得返回结果
        yield return www2;
        //如果失败退出
        if (www2.error != null) {
            Debug.Log(www2.error);
            yield break;

        }
        //设置图片的来源
        cundang2 = www2.texture;

    }

    /// <summary>
    /// Same flow as LoadImage, for the third slot's file and texture.
    /// </summary>
    IEnumerator LoadImage3() {
        //使用WWW加载图片资源
        www3 = new WWW(localPath3);
        //获得返回结果
        yield return www3;
        //如果失败退出
        if (www3.error != null) {
            Debug.Log(www3.error);
            yield break;

        }
        //设置图片的来源
        cundang3 = www3.texture;

    }

    /// <summary>
    /// Layout is written in 1920-wide reference units and scaled by the width ratio on both axes,
    /// so vertical offsets also follow screen width.
    /// </summary>
    void OnGUI() {

		// Example: at 1280 px wide the ratio is 0.667, so the first panel's 480-unit offset above
		// centre becomes 320 px.
		float horizRatio = Screen.width*1.0f/1920.0f * 1.0f;


        // Drawn first so every later panel and label overlays it.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), qtnr);
		GUI.enabled = true;
		// The selected entry shows its style's hover background in place of the normal texture.
		if(num==1){
			// The panel is 1.3 times its texture size; subtracting half that width from the centre
			// centres it. Example: a 1000 px texture at ratio 1 gives a 1300 px panel starting at
			// 960-650=310.
			GUI.DrawTexture(new Rect(Screen.width/2-cundang1texture.width*horizRatio*0.5f*1.3f,Screen.height/2-480.0f*horizRatio,cundang1texture.width*horizRatio*1.3f,cundang1texture.height*horizRatio*1.3f),cundang1style.hover.background);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/2-cundang1texture.width*horizRatio*0.5f*1.3f,Screen.height/2 -480.0f*horizRatio,cundang1texture.width*horizRatio*1.3f,cundang1texture.height*horizRatio*1.3f),cundang1texture);
		}
		// Set after the panel is drawn, so it affects only this slot's labels and thumbnail; an
		// unselected slot's text is drawn with GUI disabled.
		if(num==1){
			GUI.enabled = true;
		}else{
			GUI.enabled = false;
		}
		// Labels sit 280 units right and 120/170/220 units below the panel top; their 200x80 size
		// is not scaled. The text is fixed, not read from any save.
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 -480.0f*horizRatio+120.0f*horizRatio,200.0f,80.0f),"游戏章节：门派", wenzistyle);
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 -480.0f*horizRatio+170.0f*horizRatio,200.0f,80.0f),"游戏时间：6小时8分8秒", wenzistyle);
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 -480.0f*horizRatio+220.0f*horizRatio,200.0f,80.0f),"游戏难度：简单", wenzistyle);
		if( cundang1 != null){
			// Thumbnail size is 15% of the screen times the ratio again, so it shrinks faster than
			// the layout: 1920x1080 gives 288x162, while 960x540 gives 72x40.5.
			GUI.DrawTexture( new Rect(Screen.width / 2 -cundang1texture.width*horizRatio*0.5f*1.3f + 810*horizRatio, Screen.height / 2-480.0f*horizRatio + 115f*horizRatio, Screen.width*0.15f*horizRatio , Screen.height*0.15f*horizRatio ), cundang1);
		}
//---------------------------------------------------------------------------------------------------------------------
		GUI.enabled = true;
		// Every slot takes its left edge from cundang1texture's width; panel tops sit at -480,
		// -200 and +80 units from centre, 280 apart.
		if(num==2){
			GUI.DrawTexture(new Rect(Screen.width/2-cundang1texture.width*horizRatio*0.5f*1.3f,Screen.height/2 -200.0f*horizRatio,cundang2texture.width*horizRatio*1.3f,cundang2texture.height*horizRatio*1.3f),cundang2style.hover.background);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/2-cundang1texture.width*horizRatio*0.5f*1.3f,Screen.height/2 -200.0f*horizRatio,cundang2texture.width*horizRatio*1.3f,cundang2texture.height*horizRatio*1.3f),cundang2texture);
		}
		if(num==2){
			GUI.enabled = true;
		}else{
			GUI.enabled = false;
		}
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 -200.0f*horizRatio+120.0f*horizRatio,200.0f,80.0f),"游戏章节：永昌镇", wenzistyle);
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 -200.0f*horizRatio+170.0f*horizRatio,200.0f,80.0f),"游戏时间：18小时8分8秒", wenzistyle);
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 -200.0f*horizRatio+220.0f*horizRatio,200.0f,80.0f),"游戏难度：正常", wenzistyle);
		if( cundang2 != null){
			GUI.DrawTexture( new Rect(Screen.width / 2 -cundang1texture.width*horizRatio*0.5f*1.3f + 810*horizRatio, Screen.height / 2-200.0f*horizRatio + 115f*horizRatio, Screen.width*0.15f*horizRatio , Screen.height*0.15f*horizRatio ), cundang2);
		}
//---------------------------------------------------------------------------------------------------------------------
		GUI.enabled = true;
		if(num==3){
			GUI.DrawTexture(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f,Screen.height/2 +80.0f*horizRatio,cundang3texture.width*horizRatio*1.3f,cundang3texture.height*horizRatio*1.3f),cundang3style.hover.background);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f,Screen.height/2 +80.0f*horizRatio,cundang3texture.width*horizRatio*1.3f,cundang3texture.height*horizRatio*1.3f),cundang3texture);
		}
		if(num==3){
			GUI.enabled = true;
		}else{
			GUI.enabled = false;
		}
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 +80.0f*horizRatio+120.0f*horizRatio,200.0f,80.0f),"游戏章节：墓地废墟", wenzistyle);
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 +80.0f*horizRatio+170.0f*horizRatio,200.0f,80.0f),"游戏时间：26小时36分6秒", wenzistyle);
		GUI.Label(new Rect(Screen.width/2 -cundang1texture.width*horizRatio*0.5f*1.3f+280*horizRatio,Screen.height/2 +80.0f*horizRatio+220.0f*horizRatio,200.0f,80.0f),"游戏难度：困难", wenzistyle);
		if( cundang3 != null){
			GUI.DrawTexture( new Rect(Screen.width / 2 -cundang1texture.width*horizRatio*0.5f*1.3f + 810*horizRatio, Screen.height / 2+80.0f*horizRatio + 115f*horizRatio, Screen.width*0.15f*horizRatio , Screen.height*0.15f*horizRatio ), cundang3);
		}
//---------------------------------------------------------------------------------------------------------------------
		GUI.enabled = true;
		// Entry 4 is the bottom-right button, its top 135 units above the bottom; it has no
		// labels.
		if(num==4){
			GUI.DrawTexture(new Rect(Screen.width-guanbitexture.width*horizRatio*1.1f,Screen.height -135.0f*horizRatio,guanbitexture.width*horizRatio*1.1f,guanbitexture.height*horizRatio*1.1f),guanbistyle.hover.background);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width-guanbitexture.width*horizRatio*1.1f,Screen.height -135.0f*horizRatio,guanbitexture.width*horizRatio*1.1f,guanbitexture.height*horizRatio*1.1f),guanbitexture);
		}



	}
	/// <summary>
	/// Seconds a direction has been held since its last key press.
	/// </summary>
	float timekey;
	/// <summary>
	/// Selected entry, 1 to 4; slot 1 is selected at start.
	/// </summary>
	int num = 1;

	/// <summary>
	/// A press steps num once and zeroes timekey; holding a direction past 0.6 s then steps it on
	/// further frames.
	/// </summary>
	void Update() {
		// Down keys are checked first, so if both directions are pressed in one frame only the
		// down step happens.
		if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S)|| Input.GetKeyDown(KeyCode.RightArrow)|| Input.GetKeyDown(KeyCode.D)) {
			// Clamped at 4 with no wraparound; the up branch likewise stops at 1.
			if(num<4){
				num += 1;
			}
			timekey = 0.0f;
		} else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W)|| Input.GetKeyDown(KeyCode.LeftArrow)|| Input.GetKeyDown(KeyCode.A)) {
			if(num>1){
				num -= 1;
			}
			timekey = 0.0f;
		}
		// GetKey is also true on the press frame, so timing starts from the zero set just above.
		if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)|| Input.GetKey(KeyCode.RightArrow)|| Input.GetKey(KeyCode.D)) {

			timekey += Time.deltaTime;
			// timekey is not reset while held, so past 0.6 s num moves once per frame until the
			// clamp: at 60 fps it goes from 1 to 4 in about three frames.
			if(timekey>0.6f && num<4){
				num++;
			}
		}else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)|| Input.GetKey(KeyCode.LeftArrow)|| Input.GetKey(KeyCode.A)) {

			timekey += Time.deltaTime;
			if(timekey>0.6f && num>1){
				num--;
			}
		}
	}
}
