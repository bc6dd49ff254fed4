/*
 * Runs one round of a falling-tiles piano game on twenty buttons in five rows of four, where each
 * row shows one step of a song stored as strings of note characters. Awake loads or recovers the
 * piano samples and builds the column sequence. Start picks the song, turns each step into
 * two-digit sample indices and lays out the first four steps. Update scrolls the rows through
 * DiChuyen, which recycles each row that falls past Button100 and fills it with the next step. The
 * ButtonNClick handlers judge taps, and ChuyenMau plays a finished step and moves BienChay on. Any
 * wrong tap, skipped tile, fallen tile or late second tap sets KetThuc, and Update then saves the
 * score, blinks the tile at fault and shows the ad and game-over canvases on timers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Purchasing;
using Stores;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Play3Script : MonoBehaviour {
	/// <summary>
	/// BlackS marks a tile still to be tapped. Every pending-tile check compares an Image's sprite
	/// reference against it, so if another state sprite were the same asset, tapped or empty tiles
	/// would also count as pending.
	/// </summary>
	public Sprite BlackS;
	public Sprite WhiteS;
	public Sprite TranS;
	/// <summary>
	/// BlueS marks a tapped tile. RedS is the blink colour and the result image when no record is
	/// set. GreenS is the result image for a new best.
	/// </summary>
	public Sprite BlueS;
	public Sprite RedS;
	public Sprite GreenS;

	private GameObject bti;
	private GameObject btj;

	private GameObject gox;
	private GameObject gox1;

	private GameObject ImageGO;
	private GameObject TextGO;
	private GameObject EasyGO;
	private GameObject HardGO;
	private GameObject ScoreGO;
	private Image imi;
	private Image imj;

	private Image imx;
	private Image imx1;

	private AudioSource ClickS;
	private AudioSource FinishS;
	private AudioSource FailS;
	private AudioSource HSS;

	private Text textSong;

	private int DoDaiMin=9999;

	/// <summary>
	/// Seconds allowed between the two taps of a two-tile step. Update ends the run once KTPhim1
	/// has waited longer than this.
	/// </summary>
	float TGGiuaHaiPhim=0.2f;

	private float TGChuyenMau;

	private Canvas CanGO;
	private Canvas CanPlay;
	private Canvas CanGuide;
	private Canvas CanQuit;
	private Canvas CanWait;

	/// <summary>
	/// AudioSources on this GameObject, read by position in Start as click, finish, fail and high
	/// score, so the object needs at least four in that order.
	/// </summary>
	private AudioSource[] Au;

	/// <summary>
	/// KTPhim1 is true while a two-tile step has had only one of its taps. TGPhim1 holds the
	/// Time.time of that tap, for the timeout in Update.
	/// </summary>
	private bool KTPhim1;
	private float TGPhim1;
	private bool KTHighScore;
	/// <summary>
	/// For each song step, how many tiles it shows and needs tapped (1 or 2). Init builds it.
	/// </summary>
	public int[] MotHai;
	public int DoDaiBai;
	/// <summary>
	/// Index of the step that the next completing tap will play. ChuyenMau advances it and
	/// FixBienChaySpace moves it past rest steps.
	/// </summary>
	public int BienChay;
	private float DemBlink;
	/// <summary>
	/// Time.time when the run ended. The wait canvas, the interstitial and the game-over canvas are
	/// all timed from it.
	/// </summary>
	public float BDDemBlink;
	private bool KTBlink;
	/// <summary>
	/// Name of the tile blamed for the end, and the sprite it alternates with red while it blinks.
	/// </summary>
	public string ButtonBiBlink;
	public Sprite MauBiBlink;
	public int CrScore;
	/// <summary>
	/// BatDau turns true on the first tap of Button6. KetThuc turns true when the run ends and is
	/// never cleared in this class, so only a scene reload starts a new run.
	/// </summary>
	public bool BatDau;
	public bool KetThuc;
	public float TongTG;
	/// <summary>
	/// Set by DiChuyen when a row that still holds a black tile falls past Button100. Update then
	/// resets the grid and ends the run.
	/// </summary>
	public bool KTChuyenNguoc;
	/// <summary>
	/// One flag per column, not per row: buttons 1, 5, 9, 13 and 17 share Kt5; buttons 2, 6, 10, 14
	/// and 18 share Kt6; and so on. ChuyenMau clears all four when a step completes.
	/// </summary>
	public bool Kt5;
	public bool Kt6;
	public bool Kt7;
	public bool Kt8;
	/// <summary>
	/// Distance measured in Awake from Button100 up to Button20. DiChuyen lifts each recycled row
	/// by this amount.
	/// </summary>
	public float kcc;
	/// <summary>
	/// 101 column numbers from 1 to 4, used in a cycle to place black tiles. Awake makes every
	/// entry differ from the one before it, including the wrap from entry 100 back to entry 0.
	/// </summary>
	public int[] RanDArray;
	private Text textnewbest;
	private Vector3 Vt3Tam1;
	private Vector3 Vt3Tam;
	/// <summary>
	/// Height of one row: Button5's y minus Button1's y, measured in Awake. Used to shift the whole
	/// grid after a tile falls off.
	/// </summary>
	private float kc;
	private Text TextDM;
	/// <summary>
	/// Number of songs whose Buy flag is 1, counted only when the song is chosen at random.
	/// </summary>
	private int SoBaiUnlock;
	/// <summary>
	/// kthienqc records that the interstitial was requested for this run. kthiencanwait is true
	/// while the wait canvas is shown.
	/// </summary>
	private bool kthienqc;
	private bool kthiencanwait;
	public bool EasyM;
	/// <summary>
	/// Steps of the chosen song. After Start, each step holds two digits per note.
	/// </summary>
	public string[] BaiDuocChon;
	public int ktint;
	public bool KTDiChuyen;
	/// <summary>
	/// Scroll speed in pixels per second. Setting it to 0 freezes the grid when a run ends.
	/// </summary>
	public float Speed;
	/// <summary>
	/// Makes the end-of-run scoring in Update run only once.
	/// </summary>
	private bool KTSetKetThuc;
	/// <summary>
	/// Button1's starting position. The row that fell off is put back at this height.
	/// </summary>
	private Vector3 Vt3Day1;

	/// <summary>
	/// Index of the last step laid out on screen. It starts at 3 because Start lays out steps 0 to
	/// 3, and DiChuyen increments it before filling a row, so the first recycled row gets step 4.
	/// </summary>
	public int BienChayMau=3;

	/// <summary>
	/// Last RanDArray index used. It starts at 3 because entries 0 to 3 match the four tiles that
	/// Start blackens.
	/// </summary>
	public int PosRD=3;
	/// <summary>
	/// PlayerPrefs key for this mode's best score. Start replaces it with HighScorePlay5 for hard
	/// or HighScorePlay4 for easy.
	/// </summary>
	string HIGHSCORE = "HighScorePlay4";
	/// <summary>
	/// Seconds the blamed tile blinks before the game-over canvas replaces the play canvas.
	/// </summary>
	private float tgblink = 1.5f;
	private string subject = "Garrix Piano Challenge";
	private string body = "Get Garrix Piano Challenge On GooglePlay: https://play.google.com/store/apps/details?id=qhpgames.martingarrixpianochallenge";
	private string TenBai1="Scared To Be Lonely";
	/// <summary>
	/// Song data. Each array entry is one step, and each character is one note looked up through
	/// CharToNum. Several characters in one entry sound together when the step completes, and an
	/// empty entry is a rest that shows as an all-white row.
	/// </summary>
	string[] Bai1 = new string[] {"Yf","D","","S","eTu","","S","a","S","f","","afH","0Wr","","","","","","","D","rYI","","D","S","f","D","","","TuO","","","","f","D","","S","eTu","","S","a","S","f","","afH","0Wr","","","","","","","D","rYI","","D","S","f","f","","","TuO","","a","a","f","a","","S","6","0","e","Ta","uf","a","","S","3","7","0","W","raf","af","","aD","7","Q","r","YaD","Iaf","af","","aD","*","W","Ta","ua","0f","a","","k","6","0","e","Ta","uf","a","","H","3","7","0","W","raf","af","","aG","7","Q","r","YD","If","f","","D","*","W","T","ua","0","S","","","60e","","","","H","","H","","370H","","G","","f","G","H","","7Qr","","","","f","","H","","*WTH","","G","","7Qrf","D","","S","60e","","","","H","H","H","H","370H","G","G","","f","G","H","G","7Qr","D","a","","","a","H","G","*WT","a","S","f","7Qr","G","","","60e","","","","H","","H","","370H","","G","","f","G","H","","7Qr","","","","f","","H","","*WTH","","G","","7Qrf","D","","S","60e","","6","","6H","H","6H","H","370H","G","3G","","3f","G","3H","G","7Qr","D","7a","","7","a","7H","G","*WT","f","a","S","SL","","ak","","6uf","0","euf","0","rak","0","eak","0OH","3","7OH","0","7","Qfx","7","0fx","7DZ","7","QDZ","r","Q","TDZ","QSL","rDZ","Qfx","*SL","W","T","W","YSL","W","Tak","W","6uf","0","euf","0","rak","0","eak","0OH","3","7OH","0","7","Qfx","7","0fx","7DZ","7","QDZ","r","Q","TGC","Q","rGC","Qfx","*","WSL","T","W"};
	private string TenBai2="In The Name Of Love";
	string[] Bai2 = new string[] {"tod","","a","f","d","","a","","","d","a","f","d","","a","","59wd","","a","f","d","a","","p","269","","","","","","8wy","","r","u","y","","r","","","y","r","u","y","","r","","0wy","","r","u","y","r","","9Qe","","","","","","a","f","G","8h","w","tG","y","u","a","f","G","h","G","f","d","a","","f","G","3h","7","0G","w","r","u","rf","G","2h","6G","9f","Qd","a","e","yf","G","8h","w","taj","y","u","","h","j","k","j","h","G","f","","","h","wh","y","","a","a","","a","p","Qya","p","p","y","","","f","G","8h","w","taG","u","o","af","G","h","G","f","d","a","","f","G","0h","r","aG","u","af","G","9h","eG","yf","d","a","e","f","G","8h","w","taj","u","o","h","j","k","j","h","G","f","","o","k","5k","9","w","rk","yk","o","y","jk","2jk","6j","9j","Q","ej","y","eh","","1l","5","8","0k","w","t","u","o","o","","u","","j","","h","","3l","7","0","wk","r","u","rG","6","2","6","9","Q","eh","y","eh","l","1l","5","8","0k","w","t","t","w","8","0","w","j","t","","wh","hj","5k","9","w","rk","y","","G","","2","6","9","Q","e","y","e",""};

	private string TenBai3="Animals";
	string[] Bai3 = new string[] {"sgH","","gH","J","gHl","","HlZ","","fhJ","","fhJ","DH","dh","g","","Osg","","Dh","h","fH","H","g","","Osg","","h","","h","fH","H","g","","","","Os","P","s","P","P","O","P","o","O","i","O","u","i","Y","i","t","s","P","s","P","P","O","P","o","OS","i","O","u","s","O","s","P","l","J","l","J","J","H","J","h","H","g","H","f","g","D","g","s","l","J","l","J","J","H","J","","J","L","l","H","f","l","H","l","J","Os","P","s","P","P","O","P","o","O","i","O","u","i","Y","i","t","s","P","s","P","P","O","P","OS","i","O","u","s","O","s","P","Hl","J","l","hJ","gJ","H","J","Dh","dH","g","H","Pf","sg","G","g","s","Hl","J","l","hJ","gJ","H","J","P","sL","l","SH","f","Dl","H","fl","J","gHt","","","","H","","J","","Yl","","","","Z","","f","","oJ","","g","","H","","G","","tdh","","","f","gH","","","","tl","","","","H","","J","","lY","","","","h","","f","","oJ","","g","","H","","G","","ts","","d","","D","","Df","ahJ","tsgH","","","","H","","J","","Yl","","","","Z","","f","","oJ","","g","","H","","G","","tdh","","","f","gH","","","","tHl","","","g","H","","gJ","","YDl","","g","","h","","sf","","oPJ","","g","","sG","","DG","","ts","i","d","","D","","f","h"};

	private string TenBai4="Don't Look Down";
	string[] Bai4 = new string[] {"6j","6","6j","6","6h","6","6h","6","6f","6","6f","6","6d","6f","6d","6s","4j","4","4j","4","4h","4","4h","4","8f","8","f8","8","8","8s","8d","8f","etu","s","","s","tu","s","d","f","wtu","s","","s","tu","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","","wt","s","d","f","etu","s","","s","tu","s","d","f","wtu","s","","s","tu","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","","wt","f","d","s","etud","","d","s","tud","","d","s","wtud","","p","p","tu","d","d","s","qetd","","d","s","etd","","o","o","0wt","","","","wt","s","d","f","etu","s","","s","tup","s","d","f","wtu","s","","s","tup","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","d","wt","s","","l","etu","","","k","","h","","d","wry","","","","d","d","","d","qet","s","s","s","g","","f","o","80w","","","d","","s","","l","etu","","","k","","h","","d","wry","","","","d","d","","d","qet","s","s","s","g","","f","f","80w","","","","f","h","","d","etu","s","d","","tuf","h","","d","wry","s","d","","ryf","h","","d","qet","s","d","","etd","f","","d","80w","s","s","d","0w","s","","l","etu","","","k","tu","h","","d","wry","","","","ryd","d","","d","qet","s","s","s","etg","","f","f","80w","","g","f","0w","","g","f","0w","","g","f","0w","","","","0wt","p","s","d","0wt","s","d","f","wry","d","h","j","wryh","f","d","p","s","etu","p","s","d","etu","s","d","f","qet","d","l","k","h","qet","f","l","k","h","0wt","p","s","d","0wt","s","d","f","wry","d","h","j","wryh","f","d","f","s","etu","p","s","d","etu","s","d","f","qet","d","l","k","h","qet","s","h","f","0wt","","","d","0wt","s","h","f","wry","","","d","wry","s","h","f","etu","","","d","etu","s","","s","qet","s","","s","qet","s","h","f","0wt","","","d","0wt","s","h","f","wry","","","d","wry","s","h","f","etu","","","d","etu","s","","s","qet","","","","qet","","",""};

	private string TenBai5="Virus";
	string[] Bai5 = new string[] {"qtg","","l","","J","H","Z","H","","WYh","H","h","D","g","Ei","","","","*Wg","","l","","J","H","Z","H","","Yh","H","h","D","s","t","","wP","","qtg","","l","","J","H","Z","H","","WYh","H","h","D","g","Ei","","","","*Wg","","l","","J","H","Z","H","","YV","v","c","Z","l","t","","wJ","","qt","","l","","J","","H","","WYh","H","h","D","Eig","","","","*W","","l","","J","","H","","Yh","H","h","D","s","","P","","qt","","l","","J","","H","","WYh","H","h","D","Egi","","","","*W","","g","","h","","H","","Yh","H","h","D","s","","P","","",""};

	private string TenBai6="Opps";
	string[] Bai6 = new string[] {"Qr","","","P","P","I","T","","qW","","","P","P","I","T","","QE","","","P","P","I","T","","QE","","","P","P","I","T","","Qr","","","P","P","I","T","","qW","","","P","P","I","T","","QE","","","P","P","I","T","","QE","","","P","P","I","T","","QrY","","i","","","","T","","qWI","","O","P","O","I","Y","S","QE","P","","","","","Y","","QEO","","O","P","O","I","Y","S","Qr","P","","","","","I","","qWO","","I","i","","I","","Y","(W","","","","","","T","t","","","","","","","Y","T","QrY","","i","r","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QET","t","(W","","","(W","","","(WY","T","QrY","","i","Qr","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QE","","(WO","","O","(WP","O","I","(WY","T","QrY","","i","Qr","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QET","t","(W","","","(W","","","(W","","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","S","","QEO","","QEO","","O","QEP","O","I","QEY","T","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","g","","QEP","","(WG","","J","(WH","G","g","(WD","S","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","S","","QEO","","QEO","","O","QEP","O","I","QEY","T","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","g","","QEP","","(WG","","J","(WH","G","g","(WD","S"};

	private string TenBai7="Forbidden Voices";
	string[] Bai7 = new string[] {"QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S",""};

	private string TenBai8="Lions In The Wind";
	string[] Bai8 = new string[] {"(E","","P","o","P","","P","o","qtP","","P","o","P","","s","d","wy","","P","o","P","","P","P","wtD","","d","","s","","d","P","(E","","P","o","P","","P","o","qtP","","P","o","P","","s","d","wy","","P","o","P","","P","P","wtDh","","dg","","Pd","","sg","Pd","(E","os","","","","","P","","qtD","","d","","s","","d","P","wy","o","","","","","","g","","g","","hv","","","","","","jb","jb","hv","","gc","","dz","","gc","dz","","sl","","","","","","gc","","gc","","gv","","","","","","jb","jb","hv","","gc","","dz","","gc","dz","","sl","","","","","","PJ","","DZ","","dz","","sl","","dz","P","^(","o","^(","","^(","P","^(","p","8q","","8q","","8qP","","8qs","","9wp","P","9wp","o","9w","","9wJ","","wtZ","","wtz","","wtl","","wtzo","PJ","^(","h","^(","","^(","P","^(","p","8q","","8q","","8qP","","8qs","","9wp","P","9ws","o","9w","","9w","","","","","","gc","hv","","","hv","","hv","JB","hv","jb","","","jb","","JB","","lm","","jb","JB","jb","hv","","hv","","hv","","hv","","hv","","hv","gc","hv","","","hv","","hv","BJ","hv","bj","","","jb","","JB","","jlbm","","jb","JB","lm","hv","","hv","","hv","","hv","","hv","","hv","g","hv","","","hv","","hv","JB","hv","jb","","","jb","","JB","jlbm","","jb","JB","jb","hv","","hv","","hv","","hv","","hv","","hv","gc","hc","","","hv","","hv","JB","hv","jb","","","jb","","JB","","jlbm","","jb","JB","lm","hv","","hv","","hv","","","","",""};

	private string TenBai9="Byte";
	string[] Bai9 = new string[] {"JZv","","v","","jlv","","v","c","hz","","","z","l","z","l","z","c","J","","","J","j","J","j","J","z","h","","","","","h","j","Z","z","ZJv","","JZv","","ljv","","b","c","hz","","","z","l","z","l","z","c","J","","","J","j","J","j","J","z","h","","","o","i","o","P","d","g","PDh","","PDh","","psh","","h","g","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","o","i","o","p","P","d","PDh","","PDh","","psh","","pj","h","od","","d","s","d","s","d","g","YP","","Po","p","iP","p","P","d","o","","","","","o","P","d","PDh","","PDh","","psh","","h","g","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","o","i","o","p","P","d","PDh","","PDh","","psh","","pj","h","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","oh","ig","oh","pj","PJ","dz","hJv","","hJv","","hjv","","hv","gc","dz","","sl","dz","sl","dz","sl","dz","gc","PdJ","","PJ","pj","PJ","pj","PJ","dz","oPh","","oh","ig","oh","pj","JB","jb","gJv","","hJv","","hjv","","jb","gc","dz","","sl","dz","sl","dz","sl","dz","gc","PdJ","","PJ","pj","PJ","pj","PJ","dz","oPh","","oh","ig","ig","oh","oh","","Pv","Z","v","Z","sv","l","v","Pc","z","J","z","l","z","l","sz","c","PJ","h","J","j","sJ","j","J","Pz","h","g","h","g","h","j","sJ","z","Pv","Z","v","Z","sv","l","v","Pc","z","J","z","l","z","l","sz","c","PJ","h","J","j","sJ","j","J","Pz","h","g","h","g","h","j","J","z","ZvB","","",""};

	private string TenBai10="Wiee";
	string[] Bai10 = new string[] {"$I","P","S","G","^I","P","S","G","*I","P","S","G","QI","P","S","G","%O","s","D","H","8O","s","D","H","(O","s","D","H","WO","s","D","H","^P","S","g","J","*P","S","g","J","qP","S","g","J","EP","S","g","J","*S","g","H","L","qS","g","H","L","WS","g","H","L","TS","g","H","L","$I","P","S","G","^I","P","S","G","*I","P","S","G","QI","P","S","G","%O","s","D","H","8O","s","D","H","(O","s","D","H","WO","s","D","H","^P","S","g","J","*P","S","g","J","qP","S","g","J","EP","S","g","J","*S","g","H","L","qS","g","H","L","WS","g","H","L","TS","g","H","L","ETI","","","","","","","","S","D","","S","H","","g","","tYO","","","","","","","","S","D","","S","s","","S","","ETi","","","","","","","","S","D","","S","H","","g","","TiOL","","l","","H","","D","g","","H","","g","D","","S","","ETI","","","","","","","","S","D","","S","H","","g","","tYO","","","","","","","","S","D","","S","s","","S","","ETi","","","","","","","","S","D","","S","H","","g","","TiOL","","l","","H","","D","g","","H","","g","D","","S","","$Q","","","","E","","","","TS","D","","S","IH","","g","","%W","","","","t","","","","YS","D","","S","Os","","S","","^E","","","","T","","","","iS","D","","S","PH","","g","","*TL","","l","","iH","","D","g","O","H","","g","D","","S","","$Q","","","","E","","","","TS","D","","S","IH","","g","","%W","","","","t","","","","YS","D","","S","Os","","S","","^E","","","","T","","","","iS","D","","S","PH","","g","","","","","","","","","","","","","gL","","","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","Z","qWT","c","","Z","qWT","","L","","QET","","","","QET","","","$","S","$D","","$S","$H","","$g","","WtG","","","","WtG","","","%","S","%D","","%S","%s","","%S","","qET","qET","","qET","qET","","","^","S","^D","","^S","^H","","*g","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$","S","$D","","$S","$H","","$g","","WtG","","","","WtG","","","%","S","%D","","%S","%s","","%S","","qET","qET","","qET","qET","","","^","S","^D","","^S","^H","","*g","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S",""};

	private string TenBai11="Now That I've Found You";
	string[] Bai11 = new string[] {"qWt","","s","(wE","s","","*qWs","s","s","s","P","O","O","","","P","s","*ws","WP","O","(wO","","(i","^9qP","","","i","","","","","qWt","i","s","(wE","s","Y","*qWs","D","S","s","P","O","","i","O","P","*w","W","","(w","","(","6(q","","","","","","","","qWt","","s","(wE","s","","*qWs","s","s","s","P","O","O","","","P","s","*ws","WP","O","(wO","","(i","^9qP","","","i","","","","","qWt","i","s","(wE","s","Y","*qWs","D","S","s","P","O","","i","O","P","*w","W","","(w","","(","6(q","","","","","","s","","D","","qWtg","","","(wEg","g","","*qW","","","","g","h","H","h","g","D","*qWD","","","(wEg","","","^9qO","","","","","","s","","D","","8qWg","","","^(wg","g","","%*q","","","","g","h","H","h","g","D","*qWD","","","(wEg","","","9qEO","","","","","","s","","D","","qWtg","","","(wEh","g","D","*qWs","","","P","s","D","s","","","","*qWD","D","S","(wEs","O","P","^9qs","s","","P","","","H","","h","","8qWg","","","^(wh","g","D","%*qs","","","P","s","D","s","","","","*qWD","D","S","(wEs","O","P","9qEs","s","","P","","i","i","O","i","P","WtOH","","WtOH","","wEoh","","wEYD","","qWig","","qWig","","qWYD","","qWig","","qWts","","","","WO","ts","qWig","","qWig","","wEoh","","wEts","","9qig","","9qig","","9qYD","","9qig","","9qyd","","","","","","qWOH","","qWOH","","(woh","","(wYD","","*qig","","*qig","","*qig","","*qPJ","","*qOH","","","","ig","oh","qWOH","","qWOH","","wEPJ","","wEsl","","qEgc","","qEgc","","qEgc","","qEDZ","","qEgc","","","","","","WtOH","","WtOH","","wEoh","","wEYD","","qWig","","qWig","","qWYD","","qWig","","qWts","","","","WO","ts","qWig","","qWig","","wEoh","","wEts","","9qig","","9qig","","9qYD","","9qig","","9qyd","","","","","","qWOH","","qWOH","","(woh","","(wYD","","*qig","","*qig","","*qig","","*qPJ","","*qOH","","","","ig","oh","qWOH","","qWOH","","wEPJ","","wEsl","","qEgc","","qEgc","","qEgc","","qEDZ","","qEgc","","","","","",""};

	private string TenBai12="Sun Is Never Going Down";
	string[] Bai12 = new string[] {"i","","o","","8qWO","","","","","P","P","*qWO","","","","","","o","O","","8(WO","","Y","Y","","Y","i","(wE","i","Y","t","","i","","o","","8qWO","","","","","P","P","*qWO","","","","","","P","s","s","8(Ws","","s","","s","","P","","P","(wE","P","","O","","","O","P","","8qWO","","","P","","","O","*qW","","P","","s","O","","s","","8(Ws","","","O","","","i","(wEY","","","","","","O","P","","8qWO","","","P","","","O","*qW","","P","s","O","","s","","8(Ws","","","O","","","i","(wEY","","","","","O","","i","Y","*qEO","","O","*qEO","O","","*qEP","i","*qW","","","*qW","","O","*qWD","s","8qW","","","8qW","","O","8qWD","s","(wE","P","","(wE","","","(wE","","*qEO","","O","*qEO","O","","*qEP","i","*qW","","","*qW","","O","*qWD","s","8qW","","","8qW","","O","8qWD","s","(wE","P","","(wE","","","(wE","","*qEg","g","g","*qEg","g","","*qED","s","*qW","P","","*qW","","","*qW","s","8qW","s","s","8qWs","P","","8qWO","","(wEO","i","","(wE","","","(wEO","O","*qE","O","O","*qEO","O","","*qEP","","*qWO","O","O","*qWi","O","","*qWP","","8qWg","","D","8qW","P","","8qWO","","(wEg","","D","","P","","O","","*qEi","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","H","(wEh","H","","(wEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","H","(wEh","H","","(qEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","*qW","","H","8qWh","H","","8qWl","h","(wE","","H","(qEh","H","","(qEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","","(wE"};

	private string TenBai13="There For You";
	string[] Bai13 = new string[] {"yf","G","f","G","S","","f","G","rf","G","L","","","","","","If","G","f","G","S","","f","G","uf","G","L","","k","","f","","9Qep","p","p","p","I","u","u","","9Qr","","","","","","","u","*Qep","p","p","p","I","u","u","","0Wr","","","","","","","a","9QeS","a","S","a","S","a","p","I","9Qr","","","","","","p","a","*QeS","a","S","a","S","a","p","I","0Wr","","","","","","u","I","9Qep","p","p","p","S","","u","I","9Qrp","p","p","p","S","","u","I","*Qep","p","p","p","S","","u","I","0WrS","a","S","a","S","a","p","a","9QeS","","S","","S","","S","","9QrS","a","a","p","a","I","I","p","*Qea","I","I","p","","","I","p","0Wra","I","I","p","","","p","a","9QeS","","S","","S","","S","","9QrS","a","a","p","a","I","I","p","*Qea","I","I","p","","","","","","p","a","p","a","p","I","","9Qef","G","f","9QeG","S","","9Qef","G","9Qrf","G","L","9Qr","","","9Qr","","*Qef","G","f","*QeG","S","","*Qef","G","0Wrf","G","L","0Wr","k","","0Wrf","","9Qef","G","f","9QeG","S","","9Qef","G","9Qrf","G","L","9Qr","","","9Qr","","*Qef","G","f","*QeG","S","","*Qef","G","0Wra","p","a","p","a","p","I","","9Qeu","","","","","","","","","","",""};

	private string TenBai14=" ";
	string[] Bai14 = new string[] {};

	private string TenBai15=" ";
	string[] Bai15 = new string[] {};

	/// <summary>
	/// Number of the first button in the row that fell off with a black tile. Update uses it to
	/// reset that row.
	/// </summary>
	public int NhomBi=1;

	/// <summary>
	/// s holds the id returned by AndroidNativeAudio.load for each note index. p holds what each
	/// play call returns for that index.
	/// </summary>
	public int[] s;
	public int[] p;
	/// <summary>
	/// Static, so it keeps its value across scene reloads within one process. Together with the
	/// DaLoadSound pref, it decides whether Awake loads the samples or reads their stored ids.
	/// </summary>
	static bool DaMakePool;

	/// <summary>
	/// Runs after Awake. It clears the grid, reports achievements, sets up canvases and texts,
	/// chooses and prepares the song, and blackens one tile for each of the first four steps.
	/// </summary>
	void Start() {
		AdmobMIRETRA._showBanner();
		kthienqc=false;
		if (PlayerPrefs.GetInt ("EasyMode") == 1) {
			// Speed scales with screen height so tiles cross the same share of the screen per
			// second. On a 1080-pixel screen, easy mode gives 1650 × 1080 / 1920 = 928.125 px/s
			// and hard mode gives 815.625 px/s.
			Speed=(1650f * Screen.height) / 1920f;
		} else {
			Speed=(1450f * Screen.height) / 1920f;
		}
		// These starting values match the four steps laid out below: BienChay waits on step 0, and
		// BienChayMau points at step 3.
		BienChay = 0;
		BienChayMau = 3;

		// Every tile is whitened first, so only the four tiles set further down start black.
		for (int i=1; i < 21; i++) {
			gox = GameObject.Find ("Button" + i.ToString ());
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;

		}
		// Achievements are reported only when logged in. Awake has already added this play to
		// SoLanPlayNew, so the eleventh play reads 11, passes "> 10" and reports Un1. Each UnN
		// flag is set before its report and the callback ignores the result, so a report is sent
		// only while its flag is still 0.
		if (PlayerPrefs.GetInt ("DaLogin") == 1) {
			if (PlayerPrefs.GetInt ("Un1") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 10) {
				PlayerPrefs.SetInt ("Un1", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_1", 100.0f, (success) => {
				});
			}   
			if (PlayerPrefs.GetInt ("Un2") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 20 ) {
				PlayerPrefs.SetInt ("Un2", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_2", 100.0f, (success) => {
				});
			}   
			if (PlayerPrefs.GetInt ("Un3") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 50 ) {
				PlayerPrefs.SetInt ("Un3", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_3", 100.0f, (success) => {
				});
			}   
			if (PlayerPrefs.GetInt ("Un4") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 100 ) {
				PlayerPrefs.SetInt ("Un4", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_4", 100.0f, (success) => {
				});
			}   
			if (PlayerPrefs.GetInt ("Un5") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 200 ) {
				PlayerPrefs.SetInt ("Un5", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_5", 100.0f, (success) => {
				});
			}   
			if (PlayerPrefs.GetInt ("Un6") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 300 ) {
				PlayerPrefs.SetInt ("Un6", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_6", 100.0f, (success) => {
				});
			}    
			if (PlayerPrefs.GetInt ("Un7") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 500 ) {
				PlayerPrefs.SetInt ("Un7", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_7", 100.0f, (success) => {
				});
			}
			// Un8 and Un9 need a best above the threshold in HighScorePlay0 or HighScorePlay1.
			// Missing keys read as 0, so they fail.
			if (PlayerPrefs.GetInt ("Un8") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay0") > 300 ||PlayerPrefs.GetInt ("HighScorePlay1") > 300) {
					PlayerPrefs.SetInt ("Un8", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_8", 100.0f, (success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt ("Un9") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay0") > 600 ||PlayerPrefs.GetInt ("HighScorePlay1") > 600) {
					PlayerPrefs.SetInt ("Un9", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_9", 100.0f, (success) => {
					});
				}
			}
			// For HighScorePlay2 and HighScorePlay3, a lower value passes. The 9999 default makes
			// a mode never played fail the "< 300" and "< 200" tests.
			if (PlayerPrefs.GetInt ("Un10") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay2", 9999) < 300 ||PlayerPrefs.GetInt ("HighScorePlay3", 9999) < 300) {
					PlayerPrefs.SetInt ("Un10", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_10", 100.0f, (success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt ("Un11") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay2", 9999) < 200 ||PlayerPrefs.GetInt ("HighScorePlay3", 9999) < 200) {
					PlayerPrefs.SetInt ("Un11", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_11", 100.0f, (success) => {
					});
				}
			}
		}	
		// Starting canvas state: play and guide shown; wait, game-over and quit hidden.
		CanWait = GameObject.Find ("CanvasWait").GetComponent<Canvas> ();
		CanWait.enabled = false;


		CanGO = GameObject.Find ("CanvasGO").GetComponent<Canvas> ();
		CanGO.enabled = false;
		CanPlay = GameObject.Find ("CanvasPlay").GetComponent<Canvas> ();
		CanPlay.enabled = true;
		CanGuide = GameObject.Find ("CanvasGuide").GetComponent<Canvas> ();
		CanGuide.enabled = true;
		CanQuit = GameObject.Find ("CanvasQuit").GetComponent<Canvas> ();
		CanQuit.enabled = false;
		textSong=GameObject.Find("TextSong").GetComponent<Text>();
		TextDM = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
		// Shows the stored diamond total. Update adds this run's score to it when the run ends.
		TextDM.text = PlayerPrefs.GetInt ("Diamonds").ToString ();



		ImageGO = GameObject.Find ("ImageGO");
		TextGO = GameObject.Find ("TextGO");
		EasyGO = GameObject.Find ("EasyGO");
		HardGO = GameObject.Find ("HardGO");
		ScoreGO = GameObject.Find ("ScoreGO");
		Image imid = ImageGO.GetComponent<Image> ();
		// The result image starts red. Update switches it to green only on a new best.
		imid.sprite = RedS;

		Text texm = GameObject.Find ("TextMode").GetComponent<Text> ();
		// EasyMode 0 means hard. The key chosen here is read by Update when it saves a record.
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			texm.text="Tiles Hard";
			HIGHSCORE = "HighScorePlay5";
		}
		else {
			HIGHSCORE = "HighScorePlay4";
			texm.text="Tiles Easy";
		}




		Text texte=EasyGO.GetComponent<Text>();
		// GetInt returns 0 for a missing key, so the first run in a mode shows a best of 0.
		texte.text="BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString ();
		texte=ScoreGO.GetComponent<Text>();
		texte.text=string.Empty;

		// Au is indexed after the song setup below, so a missing AudioSource only fails at that
		// point.
		Au = GetComponents<AudioSource> ();

		// These four tiles stand for steps 0 to 3, one in each of the rows of buttons 5–8, 9–12,
		// 13–16 and 17–20. Their columns (2, 3, 2, 4) equal RanDArray[0..3] set in Awake.
		gox = GameObject.Find ("Button6");
		imi = gox.GetComponent<Image> ();
		imi.sprite = BlackS;

		gox = GameObject.Find ("Button11");
		imi = gox.GetComponent<Image> ();
		imi.sprite = BlackS;

		gox = GameObject.Find ("Button14");
		imi = gox.GetComponent<Image> ();
		imi.sprite = BlackS;

		gox = GameObject.Find ("Button20");
		imi = gox.GetComponent<Image> ();
		imi.sprite = BlackS;




		// BaiChon 0 picks a random bought song: count the songs flagged Buy1 to Buy19, draw k from
		// 1 to that count, then take the k-th bought song in order. For example, with Buy2, Buy5
		// and Buy9 set, Range(1, 4) yields 1 to 3; k = 2 stops the second loop at i = 5, giving
		// Bai5.
		if (PlayerPrefs.GetInt ("BaiChon") == 0) {
			SoBaiUnlock = 0;
			for (int i = 1; i < 20; i++) {
				if (PlayerPrefs.GetInt ("Buy" + i.ToString ()) == 1) {
					SoBaiUnlock++;
				}
			}
			int BaiRanDom = UnityEngine.Random.Range (1, SoBaiUnlock + 1);
			int demlock = 0;
			for (int i = 1; i < 20; i++) {
				if (PlayerPrefs.GetInt ("Buy" + i.ToString ()) == 1) {
					demlock++;
					if (demlock == BaiRanDom) {
						switch (i) {
						case 1:
							BaiDuocChon = Bai1;
							textSong.text = TenBai1;
							break;
						case 2:
							BaiDuocChon = Bai2;
							textSong.text = TenBai2;
							break;
						case 3:
							BaiDuocChon = Bai3;
							textSong.text = TenBai3;
							break;
						case 4:
							BaiDuocChon = Bai4;
							textSong.text = TenBai4;
							break;
						case 5:
							BaiDuocChon = Bai5;
							textSong.text = TenBai5;
							break;
						case 6:
							BaiDuocChon = Bai6;
							textSong.text = TenBai6;
							break;
						case 7:
							BaiDuocChon = Bai7;
							textSong.text = TenBai7;
							break;
						case 8:
							BaiDuocChon = Bai8;
							textSong.text = TenBai8;
							break;
						case 9:
							BaiDuocChon = Bai9;
							textSong.text = TenBai9;
							break;
						case 10:
							BaiDuocChon = Bai10;
							textSong.text = TenBai10;
							break;
						case 11:
							BaiDuocChon = Bai11;
							textSong.text = TenBai11;
							break;
						case 12:
							BaiDuocChon = Bai12;
							textSong.text = TenBai12;
							break;
						case 13:
							BaiDuocChon = Bai13;
							textSong.text = TenBai13;
							break;
						case 14:
							BaiDuocChon = Bai14;
							textSong.text = TenBai14;
							break;
						case 15:
							BaiDuocChon = Bai15;
							textSong.text = TenBai15;
							break;
						}	
					}
				}
			}


		} else {
			// Any other BaiChon value names the song directly by number.
			if (PlayerPrefs.GetInt ("BaiChon") == 1) {
				BaiDuocChon = Bai1;
				textSong.text = TenBai1;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 2) {
				BaiDuocChon = Bai2;
				textSong.text = TenBai2;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 3) {
				BaiDuocChon = Bai3;
				textSong.text = TenBai3;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 4) {
				BaiDuocChon = Bai4;
				textSong.text = TenBai4;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 5) {
				BaiDuocChon = Bai5;
				textSong.text = TenBai5;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 6) {
				BaiDuocChon = Bai6;
				textSong.text = TenBai6;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 7) {
				BaiDuocChon = Bai7;
				textSong.text = TenBai7;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 8) {
				BaiDuocChon = Bai8;
				textSong.text = TenBai8;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 9) {
				BaiDuocChon = Bai9;
				textSong.text = TenBai9;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 10) {
				BaiDuocChon = Bai10;
				textSong.text = TenBai10;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 11) {
				BaiDuocChon = Bai11;
				textSong.text = TenBai11;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 12) {
				BaiDuocChon = Bai12;
				textSong.text = TenBai12;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 13) {
				BaiDuocChon = Bai13;
				textSong.text = TenBai13;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 14) {
				BaiDuocChon = Bai14;
				textSong.text = TenBai14;
			} else if (PlayerPrefs.GetInt ("BaiChon") == 15) {
				BaiDuocChon = Bai15;
				textSong.text = TenBai15;
			} 
		}
				
		// Init must run before the conversion below. It treats a step with two or more characters
		// as a chord, and after conversion every non-empty step would be at least two characters
		// long.
		Init (BaiDuocChon);



		// Each step is converted in place to two digits per note. For example, "qW" becomes "17" +
		// "20" = "1720", which ChuyenMau later reads as samples 17 and 20. BaiDuocChon refers to
		// the same array as the chosen Bai field, so that array itself is rewritten.
		for (int q = 0; q < BaiDuocChon.Length; q++) {
			string tmps = string.Empty;
			for (int j = 0; j < BaiDuocChon [q].Length; j++) {
				tmps = tmps + CharToNum (BaiDuocChon [q] [j]);
			}
			BaiDuocChon[q] = tmps;
		}
		ClickS = Au [0];
		FinishS = Au [1];
		FailS = Au [2];
		HSS = Au [3];



		// Rows for steps 1 to 3 were blackened above before the song was known, so a rest at any
		// of these steps turns its row white again. Step 0 is not checked because Button6 has to
		// stay black: its tap starts the run.
		if (BaiDuocChon [1].Length == 0) {
			gox = GameObject.Find("Button11");
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;
		}
		if (BaiDuocChon [2].Length == 0) {
			gox = GameObject.Find("Button14");
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;
		}
		if (BaiDuocChon [3].Length == 0) {
			gox = GameObject.Find("Button20");
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;
		}
	}

	/// <summary>
	/// Runs before Start. It sets the frame rate, loads or recovers the note samples, builds the
	/// column sequence, measures row distances, signs in silently if asked, and counts this play.
	/// </summary>
	void Awake () {
		Application.targetFrameRate=80;
				// There are 63 sample slots: one per loaded note file, and two silent ones for the
				// 'M' and '?' notes, which have no file.
				s=new int[63];
				p=new int[63];
		// Sample files are "g1.wav" to "g61.wav" when the Piano pref is 0 or missing, and "s1.wav"
		// to "s61.wav" otherwise.
		string soundpiano = "s";
	if (PlayerPrefs.GetInt ("Piano") == 0) {
			soundpiano = "g";
			}
				// Samples are loaded once a run of the app, and again after Home has freed them. The
				// returned ids are stored as InitSound0..60 and read back on later scene loads instead
				// of being loaded again.
				if (PlayerPrefs.GetInt ("DaLoadSound") == 0 || !DaMakePool) {
					// The native pool is created only on this path, and DaMakePool records that
					// for later scene loads in the same process.
					AndroidNativeAudio.makePool (16);
					DaMakePool = true;
					for (int i = 0; i < 61; i++) {
							s [i] = AndroidNativeAudio.load (soundpiano + (i + 1).ToString () + ".wav", false, null);
							PlayerPrefs.SetInt ("InitSound" + i.ToString (), s [i]);
						}
						PlayerPrefs.SetInt ("DaLoadSound", 1);
					} else {
						for (int i = 0; i < 61; i++) {
					s[i] = PlayerPrefs.GetInt ("InitSound" + i.ToString ());
				}
			}






						
		// EasyM mirrors the pref. Start and Init read the pref directly rather than this field.
		if (PlayerPrefs.GetInt ("EasyMode") == 1) {
			EasyM=true;
		} else {
			EasyM=false;

		}
				// Entries 0 to 3 are fixed to match the four tiles Start blackens, and PosRD is
				// set to 3 so placement continues after them. Each later entry is redrawn from 1
				// to 4 until it differs from the previous one. As a result, rows that follow each
				// other never use the same column, and the two tiles of a chord land in different
				// columns.
				RanDArray = new int [101];
				RanDArray [0] = 2;
				RanDArray [1] = 3;
				RanDArray [2] = 2;
				RanDArray [3] = 4;
				PosRD = 3;
				for (int i=4; i<101; i++) {
						do {
								RanDArray [i] = UnityEngine.Random.Range (1, 5);
						} while (RanDArray [i] == RanDArray [i - 1]);
				}
				// When PosRD wraps, entry 100 is followed by entry 0, which is 2, so entry 100 is
				// made to differ from both 2 and entry 99. For example, with entry 99 = 1 and
				// entry 100 = 2: the first check turns entry 100 into 1, and the second turns it
				// into 3.
				if (RanDArray [100] == 2) {
						RanDArray [100] = 1;
				}
				if (RanDArray [99] == 1) {
						RanDArray [100] = 3;
				}
				gox1=GameObject.Find("Button100");
					gox=GameObject.Find("Button20");

				// kcc is measured once here, before any row moves, so it stays the same for the
				// whole run.
				kcc=gox.transform.position.y-gox1.transform.position.y;




		gox1=GameObject.Find("Button1");
		Vt3Day1=gox1.transform.position;
		gox=GameObject.Find("Button5");
		// kc is taken from the starting positions of the lowest two rows.
		kc=gox.transform.position.y-gox1.transform.position.y;

		if (DoDaiMin > Bai1.Length) {
				DoDaiMin = Bai1.Length;
			}
		if (DoDaiMin > Bai2.Length) {
			DoDaiMin = Bai2.Length;
		}
		if (DoDaiMin > Bai3.Length) {
			DoDaiMin = Bai3.Length;
		}
		if (DoDaiMin > Bai4.Length) {
			DoDaiMin = Bai4.Length;
		}
		if (DoDaiMin > Bai5.Length) {
			DoDaiMin = Bai5.Length;
		}
		if (DoDaiMin > Bai6.Length) {
			DoDaiMin = Bai6.Length;
		}
		if (DoDaiMin > Bai7.Length) {
			DoDaiMin = Bai7.Length;
		}
		// Stops the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Signs in silently when TopClick has set PlayGame before and no login is stored yet.
		// DaLogin is written only if the callback reports success.
		if (PlayerPrefs.GetInt ("PlayGame") == 1 && PlayerPrefs.GetInt ("DaLogin") == 0) {
			Social.localUser.Authenticate( (bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}
		// Counts this play before Start reads the count for the play-count achievements.
		PlayerPrefs.SetInt ("SoLanPlayNew",PlayerPrefs.GetInt ("SoLanPlayNew")+1);
	}


	/// <summary>
	/// Fills MotHai. In hard mode, a step with fewer than two characters (a single note or a rest)
	/// gets 1 tile, and any longer step gets 2; for example, "tod" at step 5 gets 2. Easy mode
	/// always uses 1. The first four are forced to 1 because Start places exactly one tile in each
	/// of those rows, so the song needs at least four steps.
	/// </summary>
	void Init(string[] bdc) {
		DoDaiBai = bdc.Length;
		MotHai = new int[DoDaiBai];
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			for (int i = 0; i < DoDaiBai; i++) {
				if (bdc [i].Length < 2) {
					MotHai [i] = 1;
				} else {
					MotHai [i] = 2;
				}
			}
			MotHai [0] = 1;
			MotHai [1] = 1;
			MotHai [2] = 1;
			MotHai [3] = 1;
		} else {
			for (int i = 0; i < DoDaiBai; i++) {
				MotHai [i] = 1;
			}
		}
	}

	/// <summary>
	/// Handles a tap on the first column of the row of buttons 5–8. The other nineteen handlers
	/// repeat this pattern with their own button, column flag and excluded row.
	/// </summary>
	public void Button5Click() {

		gox=GameObject.Find("Button5");
		imx=gox.GetComponent<Image>();
		// Runs first, so that MotHai[BienChay] below refers to a step with notes, not a rest.
		FixBienChaySpace();
		if (BatDau && !KetThuc) {
			// A black tile turns blue, sets its column flag and adds one point, so a two-tile step
			// is worth 2. Any other sprite, white or already blue, counts as a wrong tap, so
			// tapping the same tile twice ends the run.
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt5=true;
				CrScore++;
				// DemKt counts this tap plus any other column already tapped in the same row.
				int DemKt = 1;
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				// For example, with MotHai[BienChay] = 2, the first tap gives DemKt = 1 and starts
				// the KTPhim1 timer. A second tap in another column gives 2, which calls ChuyenMau
				// and clears the timer. A one-tile step completes on every correct tap.
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				// On a wrong tap, the grid freezes, the run ends, and the blink timer starts with
				// this tile alternating between red and white.
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		// Skipped-tile check, run after every tap, right or wrong. A black tile in any other row
		// that lies lower than the tapped button was passed over, so it ends the run and becomes
		// the blinking tile. For example, tapping Button5 while Button2 is still black and lower
		// ends the run. The !KetThuc guard keeps a wrong tap above from being blamed twice.
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Second column of the row of buttons 5–8. This is the only handler that sets BatDau, so the
	/// run can start only with a tap here while BienChay is 0. Step 0's only tile is Button6.
	/// </summary>
	public void Button6Click() {

		gox=GameObject.Find("Button6");
		imx=gox.GetComponent<Image>();
		FixBienChaySpace();

		// Set before the check below, so the tap that starts the run is also judged and scored.
		if(BienChay == 0) {
			BatDau=true;
			CanGuide.enabled=false;
		}

		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt6=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row of buttons 5–8; sets Kt7. The order of FixBienChaySpace and the
	/// lookup does not matter, since neither reads what the other sets.
	/// </summary>
	public void Button7Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button7");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt7=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row of buttons 5–8; sets Kt8. Its DemKt counts the other three column
	/// flags.
	/// </summary>
	public void Button8Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button8");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt8=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// First column of the row of buttons 1–4. It shares Kt5 with Button5, so a step's taps are
	/// counted by column whatever row they fall in.
	/// </summary>
	public void Button1Click() {

		FixBienChaySpace();
		gox=GameObject.Find("Button1");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt5=true;
				CrScore++;
				int DemKt = 1;
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {

				// This handler's own row (buttons 1–4) is left out of the skipped-tile check.
				if (i != 1 && i != 2 && i != 3 && i != 4) {
				
					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						// The !KetThuc stops a second failure from firing inside the same
						// loop after the first one has already ended the run.
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row of buttons 1–4; sets Kt6.
	/// </summary>
	public void Button2Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button2");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt6=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row of buttons 1–4; sets Kt7.
	/// </summary>
	public void Button3Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button3");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt7=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row of buttons 1–4; sets Kt8.
	/// </summary>
	public void Button4Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button4");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt8=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// First column of the row of buttons 9–12. Its skipped-tile check leaves out buttons 9 to 12.
	/// </summary>
	public void Button9Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button9");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt5=true;
				CrScore++;
				int DemKt = 1;
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row of buttons 9–12; sets Kt6.
	/// </summary>
	public void Button10Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button10");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt6=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row of buttons 9–12; sets Kt7.
	/// </summary>
	public void Button11Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button11");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt7=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row of buttons 9–12; sets Kt8.
	/// </summary>
	public void Button12Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button12");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt8=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// First column of the row of buttons 13–16. Its skipped-tile check leaves out buttons 13 to
	/// 16.
	/// </summary>
	public void Button13Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button13");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt5=true;
				CrScore++;
				int DemKt = 1;
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row of buttons 13–16; sets Kt6.
	/// </summary>
	public void Button14Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button14");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt6=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row of buttons 13–16; sets Kt7.
	/// </summary>
	public void Button15Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button15");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt7=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row of buttons 13–16; sets Kt8.
	/// </summary>
	public void Button16Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button16");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt8=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// First column of the row of buttons 17–20. Its skipped-tile check leaves out buttons 17 to
	/// 20.
	/// </summary>
	public void Button17Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button17");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt5=true;
				CrScore++;
				int DemKt = 1;
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row of buttons 17–20; sets Kt6.
	/// </summary>
	public void Button18Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button18");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt6=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row of buttons 17–20; sets Kt7.
	/// </summary>
	public void Button19Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button19");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt7=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt8) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row of buttons 17–20; sets Kt8. Button20 is step 3's starting tile.
	/// </summary>
	public void Button20Click() {
		FixBienChaySpace();
		gox=GameObject.Find("Button20");
		imx=gox.GetComponent<Image>();
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite=BlueS;
				Kt8=true;
				CrScore++;
				int DemKt = 1;
				if (Kt5) {
					DemKt = DemKt +1;
				}
				if (Kt6) {
					DemKt = DemKt +1;
				}
				if (Kt7) {
					DemKt = DemKt +1;
				}
				if (DemKt == MotHai[BienChay]) {
					ChuyenMau();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0f;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = gox.name;
				PlayFail();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i=1; i<21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {

					gox1=GameObject.Find("Button"+i.ToString());
					imx1=gox1.GetComponent<Image>();
					if (imx1.sprite == BlackS) {
						if(gox.transform.position.y>gox1.transform.position.y&& !KetThuc)
						{
							Speed =0;
							KetThuc=true;
							BDDemBlink=Time.time;
							MauBiBlink=BlackS;
							ButtonBiBlink=gox1.name;
							PlayFail();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves BienChay past rest steps so that a tap is judged against a step that has notes. The
	/// loop stops at DoDaiBai - 2. For example, with DoDaiBai = 10, BienChay = 7 and steps 7 and 8
	/// empty: it moves to 8, stops because 8 is not below 8, finds step 8 still empty and resets
	/// BienChay to 0.
	/// </summary>
	void FixBienChaySpace() {
		if (BaiDuocChon [BienChay] == string.Empty) {
			while (BaiDuocChon [BienChay] == string.Empty && BienChay < DoDaiBai - 2) {
				BienChay++;
			}
			if (BaiDuocChon [BienChay] == string.Empty) {
				BienChay = 0;
			}
		}
	}

	/// <summary>
	/// Plays every note of the current step together, clears the column flags and moves to the next
	/// step. Each note is two digits, so Length / 2 is the note count; for example, "1720" plays
	/// samples 17 and 20.
	/// </summary>
	void ChuyenMau() {
		for (int i=0; i<BaiDuocChon[BienChay].Length/2;i++) {
			int j=int.Parse (BaiDuocChon[BienChay].Substring (i * 2, 2));
			// Skips the "99" that CharToNum gives for unknown characters.
			if (j < 80) {
				p [j] = AndroidNativeAudio.play (s [j], 1f, -1f, 1, 0, 1f);
			}
		}




		Kt5=false;
		Kt6=false;
		Kt7=false;
		Kt8=false;
		// Wraps to 0 after the last step, so the song repeats for as long as the player keeps up.
		if (BienChay < DoDaiBai-1) {
			BienChay++;
		} else {
			BienChay = 0;
		}
	}

	/// <summary>
	/// Called on every kind of ending. It writes the run's score to the score text and plays three
	/// of the loaded samples at once.
	/// </summary>
	void PlayFail() {
		Text texte=ScoreGO.GetComponent<Text>();
		texte.text=CrScore.ToString();

		p [10] = AndroidNativeAudio.play (s [10], 1f, -1f, 1, 0, 1f);
		p [20] = AndroidNativeAudio.play (s [20], 1f, -1f, 1, 0, 1f);
		p [30] = AndroidNativeAudio.play (s [30], 1f, -1f, 1, 0, 1f);
	}

	/// <summary>
	/// Flips the tile between red and Colo every tenth of a second. For example, Time.time 3.14
	/// gives 31, which is odd, so the tile shows red; 3.25 gives 32, which is even, so it shows
	/// Colo.
	/// </summary>
	void BlinkB(string BtBl,Sprite Colo) {
		bti = GameObject.Find (BtBl);
		imi = bti.GetComponent<Image> ();
		if ((int) (Time.time * 10) % 2 == 1) {
			imi.sprite = RedS;
		} else {
			imi.sprite=Colo;
		}
	}




	/// <summary>
	/// Scrolls the tiles down at Speed. A row that has left the screen below Button100 ends the run
	/// when it still holds a black tile; else it comes back at the top with the next step's tiles,
	/// or all white for a rest.
	/// </summary>
	void DiChuyen() {
		// Every button moves down by Speed × deltaTime. For example, at 900 px/s and 60 frames per
		// second, that is 15 px per frame.
		for (int i = 1; i < 21; i++) {
			gox = GameObject.Find ("Button" + i.ToString ());
			Vt3Tam = gox.transform.position;
			Vt3Tam.y = Vt3Tam.y - Speed * Time.deltaTime;
			gox.transform.position = Vt3Tam;
		}
		gox1 = GameObject.Find ("Button100");
		// i takes the values 1, 5, 9, 13 and 17. The first button of each row stands for the whole
		// row.
		for (int i = 1; i < 21; i = i + 4) {
			gox = GameObject.Find ("Button" + i.ToString ());
			if (gox.transform.position.y >= gox1.transform.position.y) {
				continue;
			}
			for (int j = i; j < i + 4; j++) {
				gox = GameObject.Find ("Button" + j.ToString ());
				imx = gox.GetComponent<Image> ();
				// A black tile in a row that has passed Button100 was missed. The method records
				// the row, freezes the grid and returns; Update finishes the ending in the same
				// frame.
				if (imx.sprite == BlackS) {
					NhomBi = i;
					ButtonBiBlink = gox.name;
					MauBiBlink = BlackS;
					Speed = 0f;
					PlayFail ();
					KTChuyenNguoc = true;
					return;
				}
			}
			// The recycled row takes the step after the last one laid out, wrapping to 0 at the
			// end of the song just as BienChay does.
			if (BienChayMau < DoDaiBai - 1) {
				BienChayMau++;
			} else {
				BienChayMau = 0;
			}
			// The row is lifted by kcc and whitened before any of its tiles are blackened.
			for (int j = i; j < i + 4; j++) {
				gox = GameObject.Find ("Button" + j.ToString ());
				Vt3Tam = gox.transform.position;
				Vt3Tam.y = Vt3Tam.y + kcc;
				gox.transform.position = Vt3Tam;
				imx = gox.GetComponent<Image> ();
				imx.sprite = WhiteS;
			}
			// A rest step leaves the row white and uses no RanDArray entries.
			if (BaiDuocChon [BienChayMau] != string.Empty) {
				// Places one tile per MotHai entry, each in the column given by the next RanDArray
				// entry. The button number is i + column - 1, so the row starting at 9 with column
				// 3 uses Button11. PosRD wraps from 100 back to 0.
				for (int k = 0; k < MotHai [BienChayMau]; k++) {
					if (PosRD < 100) {
						PosRD++;
					} else {
						PosRD = 0;
					}
					gox = GameObject.Find ("Button" + (i + RanDArray [PosRD] - 1).ToString ());
					imx = gox.GetComponent<Image> ();
					imx.sprite = BlackS;
				}
			}
		}
	}

	/// <summary>
	/// The order of steps here matters. The scoring block reads KetThuc as it was at the start of
	/// the frame, and the fall-off reset comes after DiChuyen, so a fall-off is handled in the
	/// frame in which it happens.
	/// </summary>
	void Update() {
		// Runs once per run. KTSetKetThuc blocks every later frame.
		if (KetThuc && !KTSetKetThuc) {
			KTSetKetThuc=true;
			CanGuide.enabled=false;
			// Adds the run's score to the diamond total. For example, 450 stored plus a score of
			// 37 saves 487.
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + CrScore);
			TextDM.text = PlayerPrefs.GetInt ("Diamonds").ToString ();
			// The comparison is strictly greater, so equalling the best score does not count as a
			// new record.
			if (CrScore > PlayerPrefs.GetInt (HIGHSCORE)) {
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite=GreenS;
				PlayerPrefs.SetInt (HIGHSCORE, CrScore);
				textnewbest=EasyGO.GetComponent<Text>();
				textnewbest.text="NEW BEST SCORE";
				KTHighScore=true;
				Text texte=ScoreGO.GetComponent<Text>();
				texte.text=CrScore.ToString();
				HSS.Play ();
			} else {
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite=RedS;
				Text texte=EasyGO.GetComponent<Text>();
				texte.text="BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString ();
				texte=ScoreGO.GetComponent<Text>();
				texte.text=CrScore.ToString();
				FailS.Play ();
			}
		}
		// Escape toggles the quit canvas. A timeScale of 0 also stops Time.deltaTime and
		// Time.time, so scrolling and every timer in this method pause.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			ClickS.Play ();
			if (CanQuit.enabled == false) {
				CanQuit.enabled = true;
				Time.timeScale=0f;
			} else {
				CanQuit.enabled = false;
				Time.timeScale=1f;
			}
		}


		// Ad timing, skipped when the DaNoAds pref is set. For example, with an end at t = 20.0:
		// the wait canvas shows on the first frame between 20.8 and 21.0, the interstitial is
		// requested on the first frame after 21.3, and the wait canvas hides after 21.5. If no
		// frame lands inside the 0.8–1.0 window, the wait canvas is not shown.
		if (KetThuc && PlayerPrefs.GetInt("DaNoAds")==0) {

			if ((Time.time - BDDemBlink) > 0.8f && (Time.time - BDDemBlink) < 1f && !kthiencanwait) {
				CanWait.enabled = true;
				kthiencanwait=true;
			}
			if ((Time.time - BDDemBlink) > 1.5f && kthiencanwait) {
				CanWait.enabled = false;
				kthiencanwait=false;
			}
			if ((Time.time - BDDemBlink) > 1.3f && !kthienqc) {
				AdmobMIRETRA_Interstitial._showInterstitialImmediately();
					kthienqc=true;
				}
		}

		// Blinks the blamed tile every frame. After tgblink seconds the game-over canvas replaces
		// the play canvas, and the blinking goes on behind it.
		if (KTBlink) {
			BlinkB (ButtonBiBlink, MauBiBlink);
			if ((Time.time - BDDemBlink) > tgblink) {
				CanGO.enabled = true;
				CanPlay.enabled=false;
			}
		}
		// Gives the same delayed switch for any ending that did not start a blink.
		if (KetThuc && !KTBlink) {
			if ((Time.time - BDDemBlink) > tgblink) {
				CanGO.enabled = true;
				CanPlay.enabled=false;
			}
		}
		// Ends the run when a two-tile step gets no second tap in time. The lowest black tile is
		// blamed; Vter starts at 99999, so any black tile is lower than it.
		if (KTPhim1) {
			if ((Time.time - TGPhim1) > TGGiuaHaiPhim) {
				Speed=0f;
				float Vter=99999f;
				int BtP=1;
				for (int j=1; j<21; j++) {
					gox=GameObject.Find("Button"+j.ToString());
					imx=gox.GetComponent<Image>();
					if (imx.sprite == BlackS) {
						if(gox.transform.position.y<Vter)
						{
							Vter=gox.transform.position.y;
							BtP=j;
						}
					}
				}
				KTPhim1=false;
				ButtonBiBlink="Button" + BtP.ToString();
				MauBiBlink=BlackS;
				BDDemBlink=Time.time;
				KTBlink=true;
				PlayFail ();
				KetThuc=true;
			}
		}
		// The grid scrolls only between the first tap and the end of the run.
		if (BatDau && !KetThuc) {
			DiChuyen ();
		}
		// Handles a tile that fell off. The whole grid moves up by one row height kc, and the
		// missed row is put back at Button1's starting height and whitened. Then the run ends and
		// the blink starts, flashing the missed tile between red and black.
		if (KTChuyenNguoc) {
			for (int j=1; j<21; j++) {
				gox=GameObject.Find("Button"+j.ToString());
				Vector3 VtX=gox.transform.position;
				VtX.y=VtX.y+kc;
				gox.transform.position=VtX;
			}

			for (int i = NhomBi; i < NhomBi + 4; i++) {
				gox = GameObject.Find ("Button" + i.ToString ());
				Vt3Tam = gox.transform.position;
				Vt3Tam.y = Vt3Day1.y;
				gox.transform.position = Vt3Tam;
				imx = gox.GetComponent<Image> ();
				imx.sprite = WhiteS;

			}
			KTChuyenNguoc=false;
			KetThuc = true;
			BDDemBlink=Time.time;
			KTBlink=true;
		}

		// Sets the "NEW BEST SCORE" text's alpha to sin(Time.time × 40), so it pulses about 6.4
		// times a second.
		if (KTHighScore) {
			textnewbest.color = new Color(textnewbest.color.r,textnewbest.color.g,textnewbest.color.b,Mathf.Sin(Time.time*40));
		}
	}



	#region Piano
	/// <summary>
	/// Maps one note character to a two-digit sample index from "00" to "62" in the order listed
	/// below. Any other character gives "99", which ChuyenMau skips. Two digits per note let
	/// ChuyenMau split a step with Substring(i × 2, 2).
	/// </summary>
	public string CharToNum(char c) {
		string Res= string.Empty;
			if (c == '1') {
				Res="00";
			} else if (c == '!') {
				Res="01";
			} else if (c == '2') {
				Res="02";
			} else if (c == '@') {
				Res="03";
			} else if (c == '3') {
				Res="04";
			} else if (c == '4') {
				Res="05";
			} else if (c == '$') {
				Res="06";
			} else if (c == '5') {
				Res="07";
			} else if (c == '%') {
				Res="08";
			} else if (c == '6') {
				Res="09";
			} else if (c == '^') {
				Res="10";
			} else if (c == '7') {
				Res="11";
			} else if (c == '8') {
				Res="12";
			} else if (c == '*') {
				Res="13";
			} else if (c == '9') {
				Res="14";
			} else if (c == '(') {
				Res="15";
			} else if (c == '0') {
				Res="16";
			} else if (c == 'q') {
				Res="17";
			} else if (c == 'Q') {
				Res="18";
			} else if (c == 'w') {
				Res="19";
			} else if (c == 'W') {
				Res="20";
			} else if (c == 'e') {
				Res="21";
			} else if (c == 'E') {
				Res="22";
			} else if (c == 'r') {
				Res="23";
			} else if (c == 't') {
				Res="24";
			} else if (c == 'T') {
				Res="25";
			} else if (c == 'y') {
				Res="26";
			} else if (c == 'Y') {
				Res="27";
			} else if (c == 'u') {
				Res="28";
			} else if (c == 'i') {
				Res="29";
			} else if (c == 'I') {
				Res="30";
			} else if (c == 'o') {
				Res="31";
			} else if (c == 'O') {
				Res="32";
			} else if (c == 'p') {
				Res="33";
			} else if (c == 'P') {
				Res="34";
			} else if (c == 'a') {
				Res="35";
			} else if (c == 's') {
				Res="36";
			} else if (c == 'S') {
				Res="37";
			} else if (c == 'd') {
				Res="38";
			} else if (c == 'D') {
				Res="39";
			} else if (c == 'f') {
				Res="40";
			} else if (c == 'g') {
				Res="41";
			} else if (c == 'G') {
				Res="42";
			} else if (c == 'h') {
				Res="43";
			} else if (c == 'H') {
				Res="44";
			} else if (c == 'j') {
				Res="45";
			} else if (c == 'J') {
				Res="46";
			} else if (c == 'k') {
				Res="47";
			} else if (c == 'l') {
				Res="48";
			} else if (c == 'L') {
				Res="49";
			} else if (c == 'z') {
				Res="50";
			} else if (c == 'Z') {
				Res="51";
			} else if (c == 'x') {
				Res="52";
			} else if (c == 'c') {
				Res="53";
			} else if (c == 'C') {
				Res="54";
			} else if (c == 'v') {
				Res="55";
			} else if (c == 'V') {
				Res="56";
			} else if (c == 'b') {
				Res="57";
			} else if (c == 'B') {
				Res="58";
			} else if (c == 'n') {
				Res="59";
			} else if (c == 'm') {
				Res="60";
			} else if (c == 'M') {
				Res="61";
			} else if (c == '?') {
				Res="62";
			} else {
				Res="99";
			}
			return Res;
			}

	/// <summary>
	/// Plays the sample for one note character using the same table as CharToNum, and stores the
	/// play call's return value at that index in p.
	/// </summary>
	void PlayPiano(char C) {
		if (C == '1') {
			p[0] = AndroidNativeAudio.play (s [0], 1f, -1f, 1, 0, 1f);
		} else if (C == '!') {
			p[1] = AndroidNativeAudio.play (s [1], 1f, -1f, 1, 0, 1f);
		} else if (C == '2') {
			p[2] = AndroidNativeAudio.play (s [2], 1f, -1f, 1, 0, 1f);
		} else if (C == '@') {
			p[3] = AndroidNativeAudio.play (s [3], 1f, -1f, 1, 0, 1f);
		} else if (C == '3') {
			p[4] = AndroidNativeAudio.play (s [4], 1f, -1f, 1, 0, 1f);
		} else if (C == '4') {
			p[5] = AndroidNativeAudio.play (s [5], 1f, -1f, 1, 0, 1f);
		} else if (C == '$') {
			p[6] = AndroidNativeAudio.play (s [6], 1f, -1f, 1, 0, 1f);
		} else if (C == '5') {
			p[7] = AndroidNativeAudio.play (s [7], 1f, -1f, 1, 0, 1f);
		} else if (C == '%') {
			p[8] = AndroidNativeAudio.play (s [8], 1f, -1f, 1, 0, 1f);
		} else if (C == '6') {
			p[9] = AndroidNativeAudio.play (s [9], 1f, -1f, 1, 0, 1f);
		} else if (C == '^') {
			p[10] = AndroidNativeAudio.play (s [10], 1f, -1f, 1, 0, 1f);
		} else if (C == '7') {
			p[11] = AndroidNativeAudio.play (s [11], 1f, -1f, 1, 0, 1f);
		} else if (C == '8') {
			p[12] = AndroidNativeAudio.play (s [12], 1f, -1f, 1, 0, 1f);
		} else if (C == '*') {
			p[13] = AndroidNativeAudio.play (s [13], 1f, -1f, 1, 0, 1f);
		} else if (C == '9') {
			p[14] = AndroidNativeAudio.play (s [14], 1f, -1f, 1, 0, 1f);
		} else if (C == '(') {
			p[15] = AndroidNativeAudio.play (s [15], 1f, -1f, 1, 0, 1f);
		} else if (C == '0') {
			p[16] = AndroidNativeAudio.play (s [16], 1f, -1f, 1, 0, 1f);
		} else if (C == 'q') {
			p[17] = AndroidNativeAudio.play (s [17], 1f, -1f, 1, 0, 1f);
		} else if (C == 'Q') {
			p[18] = AndroidNativeAudio.play (s [18], 1f, -1f, 1, 0, 1f);
		} else if (C == 'w') {
			p[19] = AndroidNativeAudio.play (s [19], 1f, -1f, 1, 0, 1f);
		} else if (C == 'W') {
			p[20] = AndroidNativeAudio.play (s [20], 1f, -1f, 1, 0, 1f);
		} else if (C == 'e') {
			p[21] = AndroidNativeAudio.play (s [21], 1f, -1f, 1, 0, 1f);
		} else if (C == 'E') {
			p[22] = AndroidNativeAudio.play (s [22], 1f, -1f, 1, 0, 1f);
		} else if (C == 'r') {
			p[23] = AndroidNativeAudio.play (s [23], 1f, -1f, 1, 0, 1f);
		} else if (C == 't') {
			p[24] = AndroidNativeAudio.play (s [24], 1f, -1f, 1, 0, 1f);
		} else if (C == 'T') {
			p[25] = AndroidNativeAudio.play (s [25], 1f, -1f, 1, 0, 1f);
		} else if (C == 'y') {
			p[26] = AndroidNativeAudio.play (s [26], 1f, -1f, 1, 0, 1f);
		} else if (C == 'Y') {
			p[27] = AndroidNativeAudio.play (s [27], 1f, -1f, 1, 0, 1f);
		} else if (C == 'u') {
			p[28] = AndroidNativeAudio.play (s [28], 1f, -1f, 1, 0, 1f);
		} else if (C == 'i') {
			p[29] = AndroidNativeAudio.play (s [29], 1f, -1f, 1, 0, 1f);
		} else if (C == 'I') {
			p[30] = AndroidNativeAudio.play (s [30], 1f, -1f, 1, 0, 1f);
		} else if (C == 'o') {
			p[31] = AndroidNativeAudio.play (s [31], 1f, -1f, 1, 0, 1f);
		} else if (C == 'O') {
			p[32] = AndroidNativeAudio.play (s [32], 1f, -1f, 1, 0, 1f);
		} else if (C == 'p') {
			p[33] = AndroidNativeAudio.play (s [33], 1f, -1f, 1, 0, 1f);
		} else if (C == 'P') {
			p[34] = AndroidNativeAudio.play (s [34], 1f, -1f, 1, 0, 1f);
		} else if (C == 'a') {
			p[35] = AndroidNativeAudio.play (s [35], 1f, -1f, 1, 0, 1f);
		} else if (C == 's') {
			p[36] = AndroidNativeAudio.play (s [36], 1f, -1f, 1, 0, 1f);
		} else if (C == 'S') {
			p[37] = AndroidNativeAudio.play (s [37], 1f, -1f, 1, 0, 1f);
		} else if (C == 'd') {
			p[38] = AndroidNativeAudio.play (s [38], 1f, -1f, 1, 0, 1f);
		} else if (C == 'D') {
			p[39] = AndroidNativeAudio.play (s [39], 1f, -1f, 1, 0, 1f);
		} else if (C == 'f') {
			p[40] = AndroidNativeAudio.play (s [40], 1f, -1f, 1, 0, 1f);
		} else if (C == 'g') {
			p[41] = AndroidNativeAudio.play (s [41], 1f, -1f, 1, 0, 1f);
		} else if (C == 'G') {
			p[42] = AndroidNativeAudio.play (s [42], 1f, -1f, 1, 0, 1f);
		} else if (C == 'h') {
			p[43] = AndroidNativeAudio.play (s [43], 1f, -1f, 1, 0, 1f);
		} else if (C == 'H') {
			p[44] = AndroidNativeAudio.play (s [44], 1f, -1f, 1, 0, 1f);
		} else if (C == 'j') {
			p[45] = AndroidNativeAudio.play (s [45], 1f, -1f, 1, 0, 1f);
		} else if (C == 'J') {
			p[46] = AndroidNativeAudio.play (s [46], 1f, -1f, 1, 0, 1f);
		} else if (C == 'k') {
			p[47] = AndroidNativeAudio.play (s [47], 1f, -1f, 1, 0, 1f);
		} else if (C == 'l') {
			p[48] = AndroidNativeAudio.play (s [48], 1f, -1f, 1, 0, 1f);
		} else if (C == 'L') {
			p[49] = AndroidNativeAudio.play (s [49], 1f, -1f, 1, 0, 1f);
		} else if (C == 'z') {
			p[50] = AndroidNativeAudio.play (s [50], 1f, -1f, 1, 0, 1f);
		} else if (C == 'Z') {
			p[51] = AndroidNativeAudio.play (s [51], 1f, -1f, 1, 0, 1f);
		} else if (C == 'x') {
			p[52] = AndroidNativeAudio.play (s [52], 1f, -1f, 1, 0, 1f);
		} else if (C == 'c') {
			p[53] = AndroidNativeAudio.play (s [53], 1f, -1f, 1, 0, 1f);
		} else if (C == 'C') {
			p[54] = AndroidNativeAudio.play (s [54], 1f, -1f, 1, 0, 1f);
		} else if (C == 'v') {
			p[55] = AndroidNativeAudio.play (s [55], 1f, -1f, 1, 0, 1f);
		} else if (C == 'V') {
			p[56] = AndroidNativeAudio.play (s [56], 1f, -1f, 1, 0, 1f);
		} else if (C == 'b') {
			p[57] = AndroidNativeAudio.play (s [57], 1f, -1f, 1, 0, 1f);
		} else if (C == 'B') {
			p[58] = AndroidNativeAudio.play (s [58], 1f, -1f, 1, 0, 1f);
		} else if (C == 'n') {
			p[59] = AndroidNativeAudio.play (s [59], 1f, -1f, 1, 0, 1f);
		} else if (C == 'm') {
			p[60] = AndroidNativeAudio.play (s [60], 1f, -1f, 1, 0, 1f);
		} else if (C == 'M') {
			p[61] = AndroidNativeAudio.play (s [61], 1f, -1f, 1, 0, 1f);
		} else if (C == '?') {
			p[62] = AndroidNativeAudio.play (s [62], 1f, -1f, 1, 0, 1f);
		}
	}
	#endregion

	#region Button Quit

	/// <summary>
	/// Closes the quit canvas and restores normal time, which Escape had set to 0.
	/// </summary>
	public void ResumeClick() {
		ClickS.Play ();
		Time.timeScale = 1f;
		CanQuit.enabled = false;
	}

	/// <summary>
	/// Opens the developer's page in the store.
	/// </summary>
	public void MoreGameClick() {
		ClickS.Play ();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
	}

	/// <summary>
	/// Frees all 61 samples and the pool, and clears DaLoadSound, so the next Awake in this scene
	/// loads the samples again. Time.timeScale is reset because Home can be pressed while the quit
	/// canvas has paused the game.
	/// </summary>
	public void HomeClick() {
		for (int i = 0; i < 61; i++) {
			AndroidNativeAudio.unload (s [i]);
		}
		AndroidNativeAudio.releasePool ();
		PlayerPrefs.SetInt ("DaLoadSound", 0);
		ClickS.Play ();
		Time.timeScale = 1f;
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Reloads this scene without freeing samples. The next Awake finds DaLoadSound at 1 and
	/// DaMakePool true, so it reads the stored sample ids.
	/// </summary>
	public void RePlayClick() {
		ClickS.Play ();
		Time.timeScale = 1f;
		SceneManager.LoadScene("Play3");
	}

	public void QuitClick() {
		Application.Quit ();
	}
	#endregion

	#region Share + rate
	/// <summary>
	/// The share intent is built in a coroutine that first waits for the end of the frame.
	/// </summary>
	public void ShareClick() {
		ClickS.Play ();
		StartCoroutine(ShareAndroidText());
	}
	/// <summary>
	/// Opens the app's own store page through the market: scheme.
	/// </summary>
	public void RateClick() {
		ClickS.Play ();
		Application.OpenURL("market://details?id=qhpgames.martingarrixpianochallenge");
	}

	/// <summary>
	/// Activates Google Play Games and sets PlayGame, so later Awake calls also sign in silently.
	/// It then reports all six stored bests and opens the leaderboard UI.
	/// </summary>
	public void TopClick() {
		ClickS.Play ();
		PlayGamesPlatform.Activate();
		PlayerPrefs.SetInt ("PlayGame", 1);
		Social.localUser.Authenticate( (bool success) => {
			if (success) {
				PlayerPrefs.SetInt ("DaLogin", 1);
			}
		});

		// DaLogin is read straight after the first request. If it is still 0 here, a second
		// sign-in request is made.
		if (PlayerPrefs.GetInt ("DaLogin") == 0) {
			Social.localUser.Authenticate( (bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}
		Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay0"), "LEADERBOARD_ID_1", (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay1"), "LEADERBOARD_ID_2", (bool success) => {});
		// These two modes default to 9999 when no score is stored, matching the achievement checks
		// in Start.
		Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay2", 9999), "LEADERBOARD_ID_3", (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay3", 9999), "LEADERBOARD_ID_4", (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay4"), "LEADERBOARD_ID_5", (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay5"), "LEADERBOARD_ID_6", (bool success) => {});
		Social.ShowLeaderboardUI();
	}

	/// <summary>
	/// Builds an Android ACTION_SEND intent of type text/plain carrying the subject and body
	/// fields. It wraps the intent in a chooser titled "Share Via" and starts it from Unity's
	/// current activity through the Java bridge, which only exists on Android.
	/// </summary>
	IEnumerator ShareAndroidText() {
		yield return new WaitForEndOfFrame();
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
		currentActivity.Call("startActivity", jChooser);
	}
	#endregion
}
