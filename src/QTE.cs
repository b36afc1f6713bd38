/*
 * Runs a three-stage key-press sequence over an animation named "chenggong" on xiangji, boss, nan1
 * and nan2, using nan1's clip time as its clock. Update checks that time against fixed windows: in
 * each window it collects key or stick presses into shujucc and compares them with shuju1, shuju2
 * or shuju3, advancing qtenum on a match. A window that closes with qtenum unchanged raises a
 * shibai flag, which plays a failure clip and then rewinds every clip and rerolls the answers.
 * OnGUI reads the same fields to draw a shrinking bar, the answer's texture, the chenggong texture
 * and a full-screen hei overlay.
 */
using UnityEngine;
using System;

public class QTE : MonoBehaviour {

	public GameObject wupinkuaijie;

	public AudioClip muisc_chenggong;
	public AudioClip muisc_shibai1;
	public AudioClip muisc_shibai2;
	public AudioClip muisc_shibai3;
	public GameObject xiangji;
	
	public GameObject boss;
	public GameObject nan1;
	public GameObject nan2;
	
	public GameObject zadi1;
	public GameObject zadi1target;
	public GameObject zadi2target;
	/// <summary>
	/// Set to 1 once zadi1 has been spawned, so it appears once per failure; the ends of shibai01
	/// and shibai02 set it back to 0.
	/// </summary>
	private int zadi1num = 0;

	public GameObject huoqiu;
	public GameObject huoqiutarget;
	/// <summary>
	/// Once-only guard for the huoqiu spawn, shared by the stage 3 failure and the path after stage
	/// 3 succeeds; only the reset block clears it.
	/// </summary>
	private int huoqiunum = 0;

	public GameObject xueji;
	public GameObject dajitexiao1;
	public GameObject dajitexiao2;
	public GameObject xueji1target;
	/// <summary>
	/// This and the other xue and fangyu counters are 0/1 guards that let each spawn happen once
	/// per run at its clip time; the reset block clears them all together.
	/// </summary>
	private int xue1num = 0;

	public GameObject xueji2target;
	private int xue2num = 0;
	public GameObject xueji3target;
	private int xue3num = 0;
	
	public GameObject fangyu;
	public GameObject fangyu1target;
	private int fangyu1num = 0;
	public GameObject xueji4target;
	public GameObject xueji5target;
	public GameObject xueji6target;
	private int xue4num = 0;
	private int xue5num = 0;
	/// <summary>
	/// Accumulates deltaTime between spawns of the repeating pair after stage 3 succeeds.
	/// </summary>
	private float xueji6time = 0;

	/// <summary>
	/// True for a single frame after a failure clip ends; the reset block later in the same Update
	/// reads it, rewinds everything and clears it.
	/// </summary>
	private bool shibai;
	public GameObject xuetiao;
	public GameObject zhujue;

	/// <summary>
	/// Current stage: 1 to 3 while an answer is pending, 4 after the third succeeds. A stage fails
	/// only if its window closes while qtenum still equals that stage's number.
	/// </summary>
	private int qtenum = 1;
	/// <summary>
	/// True only while a window is open and not yet answered; OnGUI draws the bar and the key
	/// texture only then.
	/// </summary>
	private bool anniuxianshipd;
	/// <summary>
	/// Seconds left to show the chenggong texture; each match sets it to 1.2, and Update counts it
	/// down to 0.
	/// </summary>
	private float chenggongtime;
	
	private string shujucc = "";//玩家输入的指令。
	/// <summary>
	/// Expected answers for stages 1, 2 and 3. Start and the reset block roll them at random, but
	/// the last assignment in each group leaves them as "w", "a" and "s".
	/// </summary>
	private string shuju1 = "w";
	private string shuju2 = "a";
	private string shuju3 = "s";
	/// <summary>
	/// While any of these three flags is set, Update skips the stage windows and runs the matching
	/// failure block instead.
	/// </summary>
	private bool shibai01;
	private bool shibai02;
	private bool shibai03;
	public GameObject pingjia;
	public Texture2D hei;
	/// <summary>
	/// Alpha of the hei overlay. It stays 0 during play; once it rises, the stage logic and the
	/// failure logic both stop, because each runs only while it is exactly 0.
	/// </summary>
	private float heitouming = 0;

	public GameObject tck;

	private bool wuzhengxin;//没节点防止有问题。
	/// <summary>
	/// Nonzero once a stick direction has produced a letter. It is cleared only when both axes read
	/// exactly 0, so a held stick adds a single letter.
	/// </summary>
	private float shoubing_antime;
	private bool shoubing_xia;
	private bool shoubing_shang;
	private bool shoubing_zuo;
	private bool shoubing_you;

	/// <summary>
	/// Rotation reused by every Instantiate call; each spawn first rewrites its euler angles from
	/// this object's rotation plus a fixed offset.
	/// </summary>
	private Quaternion cc;

	//ui变量：
	public Texture2D w;
	public Texture2D s;
	public Texture2D a;
	public Texture2D d;
	public Texture2D tu_timedi;
	public Texture2D tu_time;
	public Texture2D chenggong;
    /// <summary>
    /// Alpha of the chenggong texture; it starts below 0, so the texture stays invisible for a
    /// moment before it fades in.
    /// </summary>
    private float touming = -0.2f;
    /// <summary>
    /// Scale factor of the chenggong texture; it shrinks from 3 to 1 while the texture is shown.
    /// </summary>
    private float pingjiadaxiao = 3f;
    /// <summary>
    /// Fraction, from 1 down to 0, of the bar still drawn for the open window.
    /// </summary>
    private float tu_timejian = 1;

	void Start () {
		// Hides xuetiao and wupinkuaijie, then rolls the three answers.
		xuetiao.SetActive(false);
		this.wupinkuaijie.SetActive(false);

		//关闭QTE的主角模型，选择哪个就展示哪个
		zhujue.SetActive(false);
		//随机跳转w，s，a，d
		int r = UnityEngine.Random.Range (1, 5);
		if(r == 1){
			shuju1 = "w";
		}else if(r == 2){
			shuju1 = "s";
		}else if(r == 3){
			shuju1 = "a";
		}else if(r == 4){
			shuju1 = "d";
		}
		shuju1 = "w";


		// Builds a two-letter answer. Substring(1) is empty while shuju2 holds one letter, so the
		// first roll replaces it and the second roll appends one: r2 = 2 and r3 = 4 give "s", then
		// "sd". The assignment at the end then sets shuju2 to "a".
		int r2 = UnityEngine.Random.Range (1, 5);
		if(r2 == 1){
			shuju2 = "w" + shuju2.Substring(1);
		}else if(r2 == 2){
			shuju2 = "s" + shuju2.Substring(1);
		}else if(r2 == 3){
			shuju2 = "a" + shuju2.Substring(1);
		}else if(r2 == 4){
			shuju2 = "d" + shuju2.Substring(1);
		}
		int r3 = UnityEngine.Random.Range (1, 5);
		string shuju2_1 = shuju2[0].ToString();
		if(r3 == 1){
			shuju2 = shuju2_1 + "w";
		}else if(r3 == 2){
			shuju2 = shuju2_1 + "s";
		}else if(r3 == 3){
			shuju2 = shuju2_1 + "a";
		}else if(r3 == 4){
			shuju2 = shuju2_1 + "d";
		}
		shuju2 = "a";


		// Builds a three-letter answer the same way; for example r4 = 1, r5 = 3 and r6 = 4 give
		// "w", then "wa", then "wad".
		int r4 = UnityEngine.Random.Range (1, 5);
		if(r4 == 1){
			shuju3 = "w";
		}else if(r4 == 2){
			shuju3 = "s";
		}else if(r4 == 3){
			shuju3 = "a";
		}else if(r4 == 4){
			shuju3 = "d";
		}
		int r5 = UnityEngine.Random.Range (1, 5);
		string shuju3_1 = shuju3[0].ToString();
		if(r5 == 1){
			shuju3 = shuju3_1 + "w";
		}else if(r5 == 2){
			shuju3 = shuju3_1 + "s";
		}else if(r5 == 3){
			shuju3 = shuju3_1 + "a";
		}else if(r5 == 4){
			shuju3 = shuju3_1 + "d";
		}
		int r6 = UnityEngine.Random.Range (1, 5);
		string shuju3_2 = shuju3[0].ToString() + shuju3[1].ToString();
		if(r6 == 1){
			shuju3 = shuju3_2 + "w";
		}else if(r6 == 2){
			shuju3 = shuju3_2 + "s";
		}else if(r6 == 3){
			shuju3 = shuju3_2 + "a";
		}else if(r6 == 4){
			shuju3 = shuju3_2 + "d";
		}
		shuju3 = "s";//测试看动画动作时用

	}
	
	// Update is called once per frame
	void Update () {

		// While zhuangtai.ui is true, the music pauses and the whole frame is skipped, stick
		// sampling included. Otherwise music that has stopped is started again, and this is also
		// what restarts muisc_chenggong after the reset block stops it and swaps it in.
		if(zhuangtai.ui == true){
			gameObject.GetComponent<AudioSource>().Pause();
			return;
		}else {
			if(gameObject.GetComponent<AudioSource>().isPlaying == false){
				gameObject.GetComponent<AudioSource>().Play();
			}
		}


		if (chenggongtime > 0) {
			chenggongtime -= Time.deltaTime;
		} else {
			chenggongtime = 0;
		}

		//主程序：
		if (shibai01 == false && shibai02 == false && shibai03 == false) {
			// Near the end of xiangji's clip (0.35 s plus fps.ccyanchi), xiangji and nan1 hold
			// their last pose while the other clips continue.
			if(xiangji.GetComponent<Animation>()["chenggong"].time > xiangji.GetComponent<Animation>()["chenggong"].length - 0.35f-fps.ccyanchi){
				xiangji.GetComponent<Animation>()["chenggong"].speed = 0f;
				nan1.GetComponent<Animation>()["chenggong"].speed = 0f;
			}
			// Once nan2 is within 2.9 s (plus fps.ccyanchi) of its clip end, the clips slow to 0.1
			// or stop and heitouming grows. Past 1.2, pingjia is shown, the volume drops by one
			// unit per second, and the return skips the rest of the frame.
			if(nan2.GetComponent<Animation>()["chenggong"].time > nan2.GetComponent<Animation>()["chenggong"].length - 2.9f-fps.ccyanchi){
				xiangji.GetComponent<Animation>()["chenggong"].speed = 0.1f;
				boss.GetComponent<Animation>()["chenggong"].speed = 0.1f;
				nan1.GetComponent<Animation>()["chenggong"].speed = 0f;
				nan2.GetComponent<Animation>()["chenggong"].speed = 0.1f;
				
				heitouming += zhuangtai.time_ui*1.5f;
				if(heitouming >1.2f){
					if(pingjia != null){
						pingjia.SetActive(true);
					}
					gameObject.GetComponent<AudioSource>().volume -= Time.deltaTime;
					return;
				}
			}



			
			// Play is issued every frame on all four objects, and every window below is measured
			// on nan1's clip time.
			if(heitouming == 0){
				xiangji.GetComponent<Animation>().Play("chenggong");
				boss.GetComponent<Animation>().Play("chenggong");
				nan1.GetComponent<Animation>().Play("chenggong");
				nan2.GetComponent<Animation>().Play("chenggong");
				if(gameObject.GetComponent<AudioSource>().isPlaying == false && nan1.GetComponent<Animation>()["chenggong"].time >0.3f){
					gameObject.GetComponent<AudioSource>().Play();
				}
				
				
				
				// Stage 1 window, 1.2 s to 2.2 s, entered whatever qtenum is. Time runs at 0.3 for
				// its last 0.2 s.
				if(nan1.GetComponent<Animation>()["chenggong"].time >1.2f && nan1.GetComponent<Animation>()["chenggong"].time < 2.2f){
					//2.2秒刹时暂停
					if(nan1.GetComponent<Animation>()["chenggong"].time >2f){
						Time.timeScale = 0.3f;
					}else{
						Time.timeScale = 1f;
					}
					anniuxianshipd = true;
					// Input stops being taken once shujucc reaches the expected length (1 here, 2
					// in the next stage, the length of shuju3 in the last), so extra presses are
					// ignored.
					if(shujucc.Length < 1){
						if(Input.GetKeyDown(KeyCode.W) ||Input.GetKeyDown(KeyCode.UpArrow)){
							shujucc += "w";
						}else if(Input.GetKeyDown(KeyCode.S) ||Input.GetKeyDown(KeyCode.DownArrow)){
							shujucc += "s";
						}else if(Input.GetKeyDown(KeyCode.A) ||Input.GetKeyDown(KeyCode.LeftArrow)){
							shujucc += "a";
						}else if(Input.GetKeyDown(KeyCode.D) ||Input.GetKeyDown(KeyCode.RightArrow)){
							shujucc += "d";
						}
						// The stick adds a letter only while shoubing_antime is 0, and the
						// increment marks that push as used. Keyboard and stick are checked
						// separately, so both can add a letter in the same frame.
						if(shoubing_shang == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "w";
						}else if(shoubing_xia == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "s";
						}else if(shoubing_zuo == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "a";
						}else if(shoubing_you == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "d";
						}
					}

					// After a match, shujucc keeps the answer until the 2.2 s branch clears it, so
					// this branch repeats on every remaining frame of the window, setting
					// chenggongtime back to 1.2 and resetting the GUI values each time.
					if(shuju1 == shujucc){
						chenggongtime = 1.2f;
						qtenum = 2;
						anniuxianshipd = false;
						touming = -0.2f;
                        pingjiadaxiao = 3f;
                        tu_timejian = 1f;
                    }else if(shujucc.Length > 0){//检测。
						if(shuju1.Length == 1){
							Time.timeScale = 1f;
							anniuxianshipd = false;
							touming = -0.2f;
                            pingjiadaxiao = 3f;
                            tu_timejian = 1f;
                        }else if(shuju1.Length > shujucc.Length){
							if(shujucc[0] != shuju1[0])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
						}else{
							Time.timeScale = 1f;
							anniuxianshipd = false;
							touming = -0.2f;
                            pingjiadaxiao = 3f;
                            tu_timejian = 1f;
                        }
					}



				}else if(nan1.GetComponent<Animation>()["chenggong"].time >= 2.2f && qtenum == 1){
					//是否失败
					Time.timeScale = 1f;
					// The window closed without a match; from the next frame the main block is
					// skipped and the shibai01 code below takes over.
					shibai01 = true;
					anniuxianshipd = false;
					touming = -0.2f;
                    pingjiadaxiao = 3f;
                    tu_timejian = 1f;
                }else if(nan1.GetComponent<Animation>()["chenggong"].time >= 2.2f && nan1.GetComponent<Animation>()["chenggong"].time <= 8.5f && qtenum == 2){
					Time.timeScale = 1f;
					// Between stages 1 and 2, shujucc is cleared every frame so stage 2 starts
					// empty. Effects spawn at 3.5, 5.5 and 7.5 s, each once through its guard.
					shujucc = "";
					//生成东西
					if(nan1.GetComponent<Animation>()["chenggong"].time > 3.5f && xue1num == 0){
						xue1num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(0, 0, 0);
						cc.eulerAngles = newPos;
						Instantiate(xueji, xueji1target.transform.position +new Vector3(0f,0f,0f), cc);
						
						Vector3 newPos2 = transform.rotation.eulerAngles;
						// The dajitexiao1 instance adds 120 degrees on z to this object's
						// rotation; xueji uses the rotation unchanged.
						newPos2 += new Vector3(0, 0, 120);
						cc.eulerAngles = newPos2;
						Instantiate(dajitexiao1, xueji1target.transform.position +new Vector3(0f,0f,0f), cc);
					}
					if(nan1.GetComponent<Animation>()["chenggong"].time > 5.5f && xue2num == 0){
						xue2num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(0, 0, 0);
						cc.eulerAngles = newPos;
						Instantiate(xueji, xueji2target.transform.position +new Vector3(0f,0f,0f), cc);
					}
					if(nan1.GetComponent<Animation>()["chenggong"].time > 7.5f && xue3num == 0){
						xue3num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(0, 0, 0);
						cc.eulerAngles = newPos;
						Instantiate(xueji, xueji3target.transform.position +new Vector3(0f,0f,0f), cc);
					}
				}else if(nan1.GetComponent<Animation>()["chenggong"].time > 8.5f && nan1.GetComponent<Animation>()["chenggong"].time < 9.1f){//刹时暂停
					// The time is already above 8.5 inside this window, so 0.4 applies for the
					// whole window; input is accepted until shujucc has two letters.
					if(nan1.GetComponent<Animation>()["chenggong"].time >8.5f){
						Time.timeScale = 0.4f;
					}else{
						Time.timeScale = 1f;
					}
					anniuxianshipd = true;
					if(shujucc.Length < 2){
						if(Input.GetKeyDown(KeyCode.W) ||Input.GetKeyDown(KeyCode.UpArrow)){
							shujucc += "w";
						}else if(Input.GetKeyDown(KeyCode.S) ||Input.GetKeyDown(KeyCode.DownArrow)){
							shujucc += "s";
						}else if(Input.GetKeyDown(KeyCode.A) ||Input.GetKeyDown(KeyCode.LeftArrow)){
							shujucc += "a";
						}else if(Input.GetKeyDown(KeyCode.D) ||Input.GetKeyDown(KeyCode.RightArrow)){
							shujucc += "d";
						}
						if(shoubing_shang == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "w";
						}else if(shoubing_xia == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "s";
						}else if(shoubing_zuo == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "a";
						}else if(shoubing_you == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "d";
						}
					}

					if(shuju2 == shujucc){
						chenggongtime = 1.2f;
						qtenum = 3;
						anniuxianshipd = false;
						touming = -0.2f;
                        pingjiadaxiao = 3f;
                        tu_timejian = 1f;
                    }else if(shujucc.Length > 0){//检测。
						if(shuju2.Length == 1){
							Time.timeScale = 1f;
							anniuxianshipd = false;
							touming = -0.2f;
                            pingjiadaxiao = 3f;
                            tu_timejian = 1f;
                        }else if(shuju2.Length > shujucc.Length){
							if(shujucc[0] != shuju2[0])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
						}else{
							Time.timeScale = 1f;
							anniuxianshipd = false;
							touming = -0.2f;
                            pingjiadaxiao = 3f;
                            tu_timejian = 1f;
                        }

						
					}



				}else if(nan1.GetComponent<Animation>()["chenggong"].time >= 9.1f && qtenum == 2){
					//是否失败
					Time.timeScale = 1f;
					// Stage 2 window closed with qtenum still 2; control passes to the shibai02
					// code below.
					shibai02 = true;
					anniuxianshipd = false;
					touming = -0.2f;
                    pingjiadaxiao = 3f;
                    tu_timejian = 1f;
                }else if(nan1.GetComponent<Animation>()["chenggong"].time >= 9.1f && nan1.GetComponent<Animation>()["chenggong"].time <= 14.5f && qtenum == 3){
					//生成东西
					Time.timeScale = 1f;
					// Between stages 2 and 3: two fangyu instances at 9.4 s, xueji with
					// dajitexiao2 at 11.8 s, and xueji with dajitexiao1 at 12.2 s.
					shujucc = "";
					//生成东西
					if(nan1.GetComponent<Animation>()["chenggong"].time > 9.4f && fangyu1num == 0){
						fangyu1num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(0, 40, 0);
						cc.eulerAngles = newPos;
						Instantiate(fangyu, fangyu1target.transform.position +new Vector3(0f,0f,0f), cc);
						Instantiate(fangyu, fangyu1target.transform.position +new Vector3(0f,0f,0f), cc);
					}
					if(nan1.GetComponent<Animation>()["chenggong"].time > 11.8f && xue4num == 0){
						xue4num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(-20, 180, 0);
						cc.eulerAngles = newPos;
						Instantiate(xueji, xueji4target.transform.position +new Vector3(0f,0f,0f), cc);
						
						// newPos still carries the first offset, so dajitexiao2 ends up at the
						// base rotation plus (-40, 0, 0).
						newPos += new Vector3(-20, -180, 0);
						cc.eulerAngles = newPos;
						Instantiate(dajitexiao2, xueji4target.transform.position +new Vector3(0f,0f,0f), cc);
					}
					if(nan1.GetComponent<Animation>()["chenggong"].time > 12.2f && xue5num == 0){
						xue5num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(-20, 180, 0);
						cc.eulerAngles = newPos;
						Instantiate(xueji, xueji5target.transform.position +new Vector3(0f,0f,0f), cc);
						
						// Added to the earlier (-20, 180, 0), this gives dajitexiao1 a total
						// offset of (-40, 40, 30).
						newPos += new Vector3(-20, -140, 30);
						cc.eulerAngles = newPos;
						Instantiate(dajitexiao1, xueji5target.transform.position +new Vector3(0f,0f,0f), cc);
					}
				}else if(nan1.GetComponent<Animation>()["chenggong"].time > 14.6f && nan1.GetComponent<Animation>()["chenggong"].time < 15.5f){//刹时暂停
					// Stage 3 window, 14.6 s to 15.5 s, running at 0.4 after 14.8 s; input is
					// accepted until shujucc is as long as shuju3.
					if(nan1.GetComponent<Animation>()["chenggong"].time >14.8f){
						Time.timeScale = 0.4f;
					}else{
						Time.timeScale = 1f;
					}
					anniuxianshipd = true;
					if(shujucc.Length < shuju3.Length){
						if(Input.GetKeyDown(KeyCode.W) ||Input.GetKeyDown(KeyCode.UpArrow)){
							shujucc += "w";
						}else if(Input.GetKeyDown(KeyCode.S) ||Input.GetKeyDown(KeyCode.DownArrow)){
							shujucc += "s";
						}else if(Input.GetKeyDown(KeyCode.A) ||Input.GetKeyDown(KeyCode.LeftArrow)){
							shujucc += "a";
						}else if(Input.GetKeyDown(KeyCode.D) ||Input.GetKeyDown(KeyCode.RightArrow)){
							shujucc += "d";
						}
						if(shoubing_shang == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "w";
						}else if(shoubing_xia == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "s";
						}else if(shoubing_zuo == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "a";
						}else if(shoubing_you == true && shoubing_antime == 0){
							shoubing_antime += zhuangtai.time_ui;
							shujucc += "d";
						}
					}

					if(shuju3 == shujucc){
						chenggongtime = 1.2f;
						qtenum = 4;
						anniuxianshipd = false;
						touming = -0.2f;
                        pingjiadaxiao = 3f;
                        tu_timejian = 1f;
                    }else if(shujucc.Length > 0){//检测。
						// Compares one letter for each typed letter. Each shuju3.Length test
						// short-circuits before an index past the end of shuju3 is read, so a
						// shorter answer counts as a mismatch instead of throwing. With "wad",
						// "wa" passes both tests and waits, while "ws" fails the second.
						if(shujucc.Length == 1){
							if(shujucc[0] != shuju3[0])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
						}else if(shujucc.Length == 2){
							if(shujucc[0] != shuju3[0])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
							if(shuju3.Length < 2 || shujucc[1] != shuju3[1])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
						}else if(shujucc.Length == 3){
							if(shujucc[0] != shuju3[0])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
							if(shuju3.Length < 2 || shujucc[1] != shuju3[1])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
							if(shuju3.Length < 3 || shujucc[2] != shuju3[2])
							{
								Time.timeScale = 1f;
								anniuxianshipd = false;
								touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
						}
						
					}



				}else if(nan1.GetComponent<Animation>()["chenggong"].time >= 15.5f && qtenum == 3){
					//是否失败
					Time.timeScale = 1f;
					shibai03 = true;
					anniuxianshipd = false;
					touming = -0.2f;
                    pingjiadaxiao = 3f;
                    tu_timejian = 1f;
					// The stage 3 failure also spawns huoqiu once, with an offset of (-80, -55,
					// 0).
					if(huoqiunum == 0){
						huoqiunum = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(-80, -55, 0);
						cc.eulerAngles = newPos;
						Instantiate(huoqiu, huoqiutarget.transform.position +new Vector3(0f,0f,0f), cc);
					}
				}else if(nan1.GetComponent<Animation>()["chenggong"].time >= 15.5f && qtenum == 4){
					//生成东西
					Time.timeScale = 1f;
					shujucc = "";
					//生成东西
					if(huoqiunum == 0){
						huoqiunum = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(-70, -118, 0);
						cc.eulerAngles = newPos;
						Instantiate(huoqiu, huoqiutarget.transform.position +new Vector3(0f,0f,0f), cc);
					}
					if(nan1.GetComponent<Animation>()["chenggong"].time > 16.6f && nan1.GetComponent<Animation>()["chenggong"].time < 17.6f){
						xueji6time += Time.deltaTime;
						// A pair spawns each time the accumulated deltaTime passes 0.1 s, about
						// every six or seven frames at 60 frames per second. The int
						// Random.Range(0, 350) gives each instance a z roll of 0 to 349 degrees.
						if(xueji6time > 0.1f){
							xueji6time = 0;
							Vector3 newPos = transform.rotation.eulerAngles;
							newPos += new Vector3(-20, 180, UnityEngine.Random.Range(0, 350));
							cc.eulerAngles = newPos;
							Instantiate(xueji, xueji6target.transform.position +new Vector3(0f,0f,0f), cc);
							
							newPos += new Vector3(-20, -140, UnityEngine.Random.Range(0, 350));
							cc.eulerAngles = newPos;
							Instantiate(dajitexiao1, xueji6target.transform.position +new Vector3(0f,0f,0f), cc);
						}
					}

				}
			}
		}
			





			// Failure handling runs only before the fade. At most one flag is handled per frame,
			// in the order 01, 02, 03.
			if(heitouming == 0){
				if(shibai01){
					// The clip check makes the switch to the failure music happen once, starting
					// 2.5 s into it; on later frames the clip no longer matches.
					if(gameObject.GetComponent<AudioSource>().clip == muisc_chenggong){
						gameObject.GetComponent<AudioSource>().clip = muisc_shibai1;
						gameObject.GetComponent<AudioSource>().time = 2.5f;
						gameObject.GetComponent<AudioSource>().Play();
					}
					xiangji.GetComponent<Animation>().CrossFade("shibai01", 0.2f);
					nan1.GetComponent<Animation>().CrossFade("shibai01", 0.2f);
					boss.GetComponent<Animation>().CrossFade("shibai01", 0.2f);

					// xiangji's failure clip drops to 0.3 speed after 0.9 s, which stretches the
					// rest of the sequence.
					if(xiangji.GetComponent<Animation>()["shibai01"].time > 0.9f){
						xiangji.GetComponent<Animation>()["shibai01"].speed = 0.3f;
					}
					
					if(xiangji.GetComponent<Animation>()["shibai01"].time > 0.02f && zadi1num == 0){
						zadi1num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(0, 0, 0);
						cc.eulerAngles = newPos;
						// zadi1 is placed 0.6 units below zadi1target.
						Instantiate(zadi1, zadi1target.transform.position +new Vector3(0f,-0.6f,0f), cc);
					}

					if(xiangji.GetComponent<Animation>()["shibai01"].time > 0.12f && xiangji.GetComponent<Animation>()["shibai01"].time < 1.3f){
						// BloodAmount rises by 1.2 per second of scaled time between 0.12 s and
						// 1.3 s of the clip. nan1's sound is started only while the clip is still
						// under 0.32 s.
						BleedBehavior.BloodAmount += 1.2f*Time.deltaTime;
						BleedBehavior.minBloodAmount = 0;
						if(nan1.GetComponent<AudioSource>().isPlaying == false && xiangji.GetComponent<Animation>()["shibai01"].time < 0.32f){
							nan1.GetComponent<AudioSource>().Play();
						}
					}
					
					// Shortly before the clip ends (0.2 s plus fps.ccyanchi), the failure closes:
					// shibai triggers the reset block later in this same Update, and the music is
					// stopped so the top of the next Update starts it again.
					if(xiangji.GetComponent<Animation>()["shibai01"].time > (xiangji.GetComponent<Animation>()["shibai01"].length-0.2f-fps.ccyanchi)){
						shibai01 = false;
						xiangji.GetComponent<Animation>()["shibai01"].speed = 1f;
						shibai = true;
						Time.timeScale = 1f;
						BleedBehavior.BloodAmount = 0f;
						zadi1num = 0;

						gameObject.GetComponent<AudioSource>().Stop();
					}
				}else if(shibai02){
					if(gameObject.GetComponent<AudioSource>().clip == muisc_chenggong){
						gameObject.GetComponent<AudioSource>().clip = muisc_shibai2;
						gameObject.GetComponent<AudioSource>().time = 1.4f;
						gameObject.GetComponent<AudioSource>().Play();
					}
					xiangji.GetComponent<Animation>().CrossFade("shibai02", 0.2f);
					nan1.GetComponent<Animation>().CrossFade("shibai02", 0.2f);
					// nan2's chenggong clip is held at time 0 for as long as this failure runs.
					nan2.GetComponent<Animation>()["chenggong"].time = 0;
					boss.GetComponent<Animation>().CrossFade("shibai02", 0.2f);

					
					if(xiangji.GetComponent<Animation>()["shibai02"].time > 0.12f && zadi1num == 0){
						zadi1num = 1;
						Vector3 newPos = transform.rotation.eulerAngles;
						newPos += new Vector3(0, 90, 0);
						cc.eulerAngles = newPos;
						Instantiate(zadi1, zadi2target.transform.position +new Vector3(0f,-0.6f,0f), cc);
					}
					
					if(xiangji.GetComponent<Animation>()["shibai02"].time > 0.12f && xiangji.GetComponent<Animation>()["shibai02"].time < 1.1f){
						// Same pattern as shibai01 at 1.8 per second; time also slows to 0.5 once
						// the clip passes 0.5 s.
						BleedBehavior.BloodAmount += 1.8f*Time.deltaTime;
						BleedBehavior.minBloodAmount = 0;
						if(xiangji.GetComponent<Animation>()["shibai02"].time > 0.5f){
							Time.timeScale = 0.5f;
						}
						if(nan1.GetComponent<AudioSource>().isPlaying == false && xiangji.GetComponent<Animation>()["shibai02"].time < 0.32f){
							nan1.GetComponent<AudioSource>().Play();
						}
					}
					
					// Closes this failure the same way as shibai01, 0.18 s plus fps.ccyanchi
					// before the clip ends.
					if(xiangji.GetComponent<Animation>()["shibai02"].time > (xiangji.GetComponent<Animation>()["shibai02"].length-0.18f-fps.ccyanchi)){
						shibai02 = false;
						shibai = true;
						BleedBehavior.BloodAmount = 0f;
						Time.timeScale = 1f;
						zadi1num = 0;

						gameObject.GetComponent<AudioSource>().Stop();
					}
				}else if(shibai03){
					if(gameObject.GetComponent<AudioSource>().clip == muisc_chenggong){
						gameObject.GetComponent<AudioSource>().clip = muisc_shibai3;
						gameObject.GetComponent<AudioSource>().time = 1.8f;
						gameObject.GetComponent<AudioSource>().Play();
					}
					xiangji.GetComponent<Animation>().CrossFade("shibai03", 0.2f);
					// shibai03 animates nan2 instead of nan1 and spawns no zadi1; its window runs
					// from 0.4 s to 1.6 s, and time slows to 0.5 after 0.8 s.
					nan2.GetComponent<Animation>().CrossFade("shibai03", 0.2f);
					boss.GetComponent<Animation>().CrossFade("shibai03", 0.2f);
					
					
					if(xiangji.GetComponent<Animation>()["shibai03"].time > 0.4f && xiangji.GetComponent<Animation>()["shibai03"].time < 1.6f){
						BleedBehavior.BloodAmount += 1.5f*Time.deltaTime;
						BleedBehavior.minBloodAmount = 0;
						if(xiangji.GetComponent<Animation>()["shibai03"].time > 0.8f){
							Time.timeScale = 0.5f;
						}
						if(nan2.GetComponent<AudioSource>().isPlaying == false && xiangji.GetComponent<Animation>()["shibai03"].time < 0.62f){
							nan2.GetComponent<AudioSource>().Play();
						}
					}
					
					// Closes this failure 0.15 s plus fps.ccyanchi before the clip ends.
					if(xiangji.GetComponent<Animation>()["shibai03"].time > (xiangji.GetComponent<Animation>()["shibai03"].length-0.15f-fps.ccyanchi)){
						shibai03 = false;
						shibai = true;
						BleedBehavior.BloodAmount = 0f;
						Time.timeScale = 1f;
						gameObject.GetComponent<AudioSource>().Stop();
					}
				}
			}

			if(shibai){
				// Rewinds all four chenggong clips and the stage state. The music clip is swapped
				// back here but not started; the Play at the top of Update does that on the next
				// frame.
				gameObject.GetComponent<AudioSource>().clip = muisc_chenggong;
				gameObject.GetComponent<AudioSource>().time = 0f;
				shibai = false;
				tu_timejian = 1;
				shujucc = "";
				xiangji.GetComponent<Animation>()["chenggong"].time = 0;
				boss.GetComponent<Animation>()["chenggong"].time = 0;
				nan1.GetComponent<Animation>()["chenggong"].time = 0;
				nan2.GetComponent<Animation>()["chenggong"].time = 0;
				anniuxianshipd = false;
				qtenum = 1;
				//重新生成
				//随机跳转w，s，a，d
				int r = UnityEngine.Random.Range (0, 5);
				if(r == 1){
					shuju1 = "w";
				}else if(r == 2){
					shuju1 = "s";
				}else if(r == 3){
					shuju1 = "a";
				}else if(r == 4){
					shuju1 = "d";
				}
				shuju1 = "w";
				
				
				// shuju2 is "a" at this point, so Substring(1) is empty and the first roll
				// replaces the letter.
				int r2 = UnityEngine.Random.Range (0, 5);
				if(r2 == 1){
					shuju2 = "w" + shuju2.Substring(1);
				}else if(r2 == 2){
					shuju2 = "s" + shuju2.Substring(1);
				}else if(r2 == 3){
					shuju2 = "a" + shuju2.Substring(1);
				}else if(r2 == 4){
					shuju2 = "d" + shuju2.Substring(1);
				}
				int r3 = UnityEngine.Random.Range (0, 5);
				string shuju2_1 = shuju2[0].ToString();
				if(r3 == 1){
					shuju2 = shuju2_1 + "w";
				}else if(r3 == 2){
					shuju2 = shuju2_1 + "s";
				}else if(r3 == 3){
					shuju2 = shuju2_1 + "a";
				}else if(r3 == 4){
					shuju2 = shuju2_1 + "d";
				}
				shuju2 = "a";
				
				
				int r4 = UnityEngine.Random.Range (1, 5);
				if(r4 == 1){
					shuju3 = "w";
				}else if(r4 == 2){
					shuju3 = "s";
				}else if(r4 == 3){
					shuju3 = "a";
				}else if(r4 == 4){
					shuju3 = "d";
				}
				int r5 = UnityEngine.Random.Range (1, 5);
				string shuju3_1 = shuju3[0].ToString();
				if(r5 == 1){
					shuju3 = shuju3_1 + "w";
				}else if(r5 == 2){
					shuju3 = shuju3_1 + "s";
				}else if(r5 == 3){
					shuju3 = shuju3_1 + "a";
				}else if(r5 == 4){
					shuju3 = shuju3_1 + "d";
				}
				int r6 = UnityEngine.Random.Range (1, 5);
				string shuju3_2 = shuju3[0].ToString() + shuju3[1].ToString();
				if(r6 == 1){
					shuju3 = shuju3_2 + "w";
				}else if(r6 == 2){
					shuju3 = shuju3_2 + "s";
				}else if(r6 == 3){
					shuju3 = shuju3_2 + "a";
				}else if(r6 == 4){
					shuju3 = shuju3_2 + "d";
				}
				shuju3 = "s";

				// Re-arms every once-only spawn for the next run.
				huoqiunum = 0;
				xue1num = 0;
				xue2num = 0;
				xue3num = 0;
				fangyu1num = 0;
				xue4num = 0;
				xue5num = 0;
			}



		// Stick sampling runs last, so a push made this frame reaches the stage checks on the next
		// frame. Only full deflection, exactly -1 or 1, sets a flag, and the flags stay set until
		// both axes read exactly 0, which also clears shoubing_antime.
		if (Input.GetAxis ("Vertical") == -1) {
			shoubing_xia = true;
		} else if (Input.GetAxis ("Vertical") == 1) {
			shoubing_shang= true;
		}
		if (Input.GetAxis ("Horizontal") == -1) {
			shoubing_zuo = true;
		} else if (Input.GetAxis ("Horizontal") == 1) {
			shoubing_you= true;
		}
		
		if (Input.GetAxis ("Vertical") == 0 && Input.GetAxis ("Horizontal") == 0) {
			shoubing_xia = false;
			shoubing_shang= false;
			shoubing_zuo = false;
			shoubing_you= false;
			shoubing_antime= 0;
		}


	}

	void OnGUI() {
		// Returns once the fade has taken the volume to 0, or while zhuangtai.ui is true; in both
		// cases nothing is drawn, the hei overlay included.
		if(gameObject.GetComponent<AudioSource>().volume <= 0){
			return;
		}


		//玩家操作指令：
		if(zhuangtai.ui == true){
			return;
		}
		
		//这行为固定写法（固定分辨率）
		float thpy = Screen.width *1f/ 1920 * 1f;//适配
		if(Screen.width == 2560 && Screen.height == 1080){
			thpy = 1f;
		}else if(Screen.width == 3440 && Screen.height == 1440){
			thpy = 1.35f;
		}
		
		
		// Each stage drains tu_timejian at its own rate (0.5, 0.9 and 0.6 per second) and sets it
		// to 0 once it has gone below. OnGUI can run several times per frame, once per GUI event,
		// and each call subtracts again. qtenum 4 draws no prompt.
		if(anniuxianshipd == true && qtenum == 1){
			if(tu_timejian < 0){
				tu_timejian = 0;
			}else{
				tu_timejian -= Time.deltaTime*0.5f;
			}
			GUI.DrawTexture(new Rect(Screen.width/2 - tu_timedi.width*1.5f/2*thpy - 10*thpy, 32*thpy, tu_timedi.width*thpy*1.5f, tu_timedi.height*thpy*1.15f), tu_timedi);
			// The fill is tu_timejian times the width of the bar behind it, and its x offset
			// shrinks by the same factor, so it stays centred: at 0.5 it is half as wide, with the
			// same centre.
			GUI.DrawTexture(new Rect(Screen.width/2 - tu_time.width*1.5f*tu_timejian/2*thpy - 10*thpy, 30*thpy, tu_time.width*thpy*1.5f * tu_timejian, tu_time.height*thpy*1.15f), tu_time);
			// The texture is chosen by comparing the whole answer with a single letter, so a
			// multi-letter answer shows none. Every texture is drawn at w's size, and the x offset
			// is not multiplied by thpy although the width is.
			if(shuju1 == "w"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), w);
			}else if(shuju1 == "s"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), s);
			}else if(shuju1 == "a"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), a);
			}else if(shuju1 == "d"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), d);
			}
		}else if(anniuxianshipd == true && qtenum == 2){
			if(tu_timejian < 0){
				tu_timejian = 0;
			}else{
				tu_timejian -= Time.deltaTime*0.9f;
			}
			GUI.DrawTexture(new Rect(Screen.width/2 - tu_timedi.width*1.5f/2*thpy - 10*thpy, 32*thpy, tu_timedi.width*thpy*1.5f, tu_timedi.height*thpy*1.15f), tu_timedi);
			GUI.DrawTexture(new Rect(Screen.width/2 - tu_time.width*1.5f*tu_timejian/2*thpy - 10*thpy, 30*thpy, tu_time.width*thpy*1.5f * tu_timejian, tu_time.height*thpy*1.15f), tu_time);
			if(shuju2 == "w"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), w);
			}else if(shuju2 == "s"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), s);
			}else if(shuju2 == "a"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), a);
			}else if(shuju2 == "d"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), d);
			}
		}else if(anniuxianshipd == true && qtenum == 3){
			if(tu_timejian < 0){
				tu_timejian = 0;
			}else{
				tu_timejian -= Time.deltaTime*0.6f;
			}
			GUI.DrawTexture(new Rect(Screen.width/2 - tu_timedi.width*1.5f/2*thpy - 10*thpy, 32*thpy, tu_timedi.width*thpy*1.5f, tu_timedi.height*thpy*1.15f), tu_timedi);
			GUI.DrawTexture(new Rect(Screen.width/2 - tu_time.width*1.5f*tu_timejian/2*thpy - 10*thpy, 30*thpy, tu_time.width*thpy*1.5f * tu_timejian, tu_time.height*thpy*1.15f), tu_time);
			if(shuju3 == "w"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), w);
			}else if(shuju3 == "s"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), s);
			}else if(shuju3 == "a"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), a);
			}else if(shuju3 == "d"){
				GUI.DrawTexture(new Rect(Screen.width/2 - w.width*0.16f/2, 70*thpy, w.width*thpy*0.16f, w.height*thpy*0.16f), d);
			}
		}

		if (chenggongtime > 0) {

			// touming rises by 1.7 per unit of zhuangtai.time_ui from -0.2, so the texture stays
			// transparent for the first 0.12 units. pingjiadaxiao falls by 4.7 per unit from 3 and
			// stops at 1 after about 0.43 units.
			GUI.color = new Color(1f, 1f, 1f, touming);
			touming += zhuangtai.time_ui*1.7f;
            if(pingjiadaxiao > 1){
                pingjiadaxiao -= zhuangtai.time_ui*4.7f;
            }else{
                pingjiadaxiao = 1f;
            }

			GUI.DrawTexture(new Rect(Screen.width/2 - chenggong.width/2 + 30*thpy, 100*thpy, chenggong.width*thpy*pingjiadaxiao, chenggong.height*thpy*pingjiadaxiao), chenggong);
		}

		//转场效果区（必须最后）
		GUI.depth = 10;
		// The overlay sets its own GUI.color, replacing the alpha used for the chenggong texture;
		// at heitouming 0 it is drawn fully transparent.
		GUI.color = new Color(1f, 1f, 1f, heitouming);
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),hei);
		
	}


}
