/*
 * Runs one round of a falling-tiles piano game. Twenty UI image buttons form five rows of four,
 * scroll down the screen, and each tile's state is read only from its sprite. Awake loads or
 * reuses the native sound pool and precomputes the random column sequence and the row distances.
 * Start picks a song, builds the tiles-per-step table with Init, and only then rewrites each step
 * into two-digit sound codes. The tap handlers check each tap and call ChuyenMau to play a step's
 * notes. Update scrolls and recycles rows through DiChuyen, catches misses and late second taps,
 * and settles score, diamonds, ads and the game-over canvas.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

/// <summary>
/// Game state lives in sprite references rather than in a separate model: a tile is "to tap" only
/// while its Image holds BlackS, so anything that swaps sprites changes the rules. At least four
/// AudioSource components must sit on the same GameObject for Start's Au lookups.
/// </summary>
public class Play1Script : MonoBehaviour
{
    /// <summary>
    /// Assigned in the inspector. BlackS marks a tile to tap, BlueS a tapped one, WhiteS an empty
    /// one. RedS alternates with the failing tile's colour while it blinks and colours the failure
    /// image. GreenS colours that image on a new best score. TranS is not read in this class.
    /// </summary>
    public Sprite BlackS, WhiteS, TranS, BlueS, RedS, GreenS;
    GameObject bti, btj;
    GameObject ImageGO, TextGO, EasyGO, HardGO, ScoreGO;
    Image imi, imj;
    GameObject gox, gox1;
    Image imx, imx1;
    /// <summary>
    /// Filled in Start from Au by index: 0 click, 1 finish, 2 fail, 3 high score.
    /// </summary>
    AudioSource ClickS, FinishS, FailS, HSS;
    Text textSong;
    float TGChuyenMau;
    Canvas CanGO, CanPlay, CanGuide, CanQuit, CanWait;
    AudioSource[] Au;
    /// <summary>
    /// Set when the first tile of a two-tile step is tapped; TGPhim1 records that moment so Update
    /// can end the game if the second tap comes too late.
    /// </summary>
    bool KTPhim1;
    float TGPhim1;
    /// <summary>
    /// Once true, Update pulses the alpha of the "NEW BEST SCORE" text every frame.
    /// </summary>
    bool KTHighScore;
    int DoDaiMin = 9999;
    /// <summary>
    /// Window in seconds for the second tap of a two-tile step, measured from TGPhim1.
    /// </summary>
    float TGGiuaHaiPhim = 0.2f;
    /// <summary>
    /// One entry per song step, 1 or 2, giving how many black tiles that step shows and how many
    /// taps play it; built by Init.
    /// </summary>
    public int[] MotHai;
    public int DoDaiBai;
    /// <summary>
    /// Index of the step whose notes the next completed tap plays. ChuyenMau advances it and wraps
    /// it to 0 after the last step, so a song loops.
    /// </summary>
    public int BienChay;
    /// <summary>
    /// Index of the step whose tiles were placed most recently. It starts at 3 because the four
    /// black tiles laid out in Start stand for steps 0 to 3, so the first recycled row shows step
    /// 4.
    /// </summary>
    public int BienChayMau = 3;
    float DemBlink;
    /// <summary>
    /// Time.time at which the round ended; the wait canvas, the interstitial call and the game-over
    /// canvas all time themselves from it.
    /// </summary>
    public float BDDemBlink;
    bool KTBlink;
    /// <summary>
    /// Name of the button to blink after a failure and the sprite it alternates with RedS: WhiteS
    /// for a wrong tap, BlackS for a missed tile.
    /// </summary>
    public string ButtonBiBlink;
    public Sprite MauBiBlink;
    public int CrScore;
    /// <summary>
    /// BatDau turns true on the first tap of Button6 and starts scrolling. KetThuc ends the round
    /// and blocks further tap scoring and movement.
    /// </summary>
    public bool BatDau;
    public bool KetThuc;
    public float TongTG;
    /// <summary>
    /// Kt5 to Kt8 are per-column tap flags for columns 1 to 4, cleared by ChuyenMau. KTChuyenNguoc
    /// asks Update to shift the grid back after a miss. PosRD is the read position in RanDArray,
    /// kcc the distance a recycled row jumps up, and RanDArray the 101 precomputed tile columns 1
    /// to 4.
    /// </summary>
    public bool KTChuyenNguoc; public bool Kt5; public bool Kt6; public bool Kt7; public bool Kt8; public int PosRD = 3; public float kcc; public int[] RanDArray;
    /// <summary>
    /// Set from the EasyMode preference in Awake; the rest of this class reads the preference
    /// directly.
    /// </summary>
    public bool EasyM;
    string[] BaiDuocChon;
    /// <summary>
    /// PlayerPrefs key for the best score of the current mode, replaced in Start: HighScorePlay1
    /// for hard, HighScorePlay0 for easy.
    /// </summary>
    private string HIGHSCORE = "HighScorePlay1";
    Text textnewbest;
    /// <summary>
    /// Seconds after BDDemBlink before the game-over canvas replaces the play canvas.
    /// </summary>
    float tgblink = 1.5f;
    private string subject = "Garrix Piano Challenge";
    private string body = "Get Garrix Piano Challenge On GooglePlay: https://play.google.com/store/apps/details?id=obvevik.martingarrixpianochallenge";
    #region "List baidich";
    /// <summary>
    /// Titles shown in TextSong; TenBaiN goes with the step array BaiN.
    /// </summary>
    string TenBai1 = "Scared To Be Lonely", TenBai2 = "In The Name Of Love", TenBai3 = "Animals", TenBai4 = "Don't Look Down", TenBai5 = "Virus", TenBai6 = "Opps", TenBai7 = "Forbidden Voices", TenBai8 = "Lions In The Wind", TenBai9 = "Byte", TenBai10 = "Wiee", TenBai11 = "Now That I've Found You", TenBai12 = "Sun Is Never Going Down", TenBai13 = "There For You", TenBai14 = " ", TenBai15 = " ";
    /// <summary>
    /// Each string is one song step. Its length decides whether one or two tiles appear, and its
    /// characters name the sounds played, mapped through CharToNum. An empty string still needs one
    /// tap but plays nothing. Start rewrites the chosen array in place into two-digit codes.
    /// </summary>
    string[] Bai1 = new string[]{
	"Yf","D","","S","eTu","","S","a","S","f","","afH","0Wr","","","","","","","D","rYI","","D","S","f","D","","","TuO","","","","f","D","","S","eTu","","S","a","S","f","","afH","0Wr","","","","","","","D","rYI","","D","S","f","f","","","TuO","","a","a","f","a","","S","6","0","e","Ta","uf","a","","S","3","7","0","W","raf","af","","aD","7","Q","r","YaD","Iaf","af","","aD","*","W","Ta","ua","0f","a","","k","6","0","e","Ta","uf","a","","H","3","7","0","W","raf","af","","aG","7","Q","r","YD","If","f","","D","*","W","T","ua","0","S","","","60e","","","","H","","H","","370H","","G","","f","G","H","","7Qr","","","","f","","H","","*WTH","","G","","7Qrf","D","","S","60e","","","","H","H","H","H","370H","G","G","","f","G","H","G","7Qr","D","a","","","a","H","G","*WT","a","S","f","7Qr","G","","","60e","","","","H","","H","","370H","","G","","f","G","H","","7Qr","","","","f","","H","","*WTH","","G","","7Qrf","D","","S","60e","","6","","6H","H","6H","H","370H","G","3G","","3f","G","3H","G","7Qr","D","7a","","7","a","7H","G","*WT","f","a","S","SL","","ak","","6uf","0","euf","0","rak","0","eak","0OH","3","7OH","0","7","Qfx","7","0fx","7DZ","7","QDZ","r","Q","TDZ","QSL","rDZ","Qfx","*SL","W","T","W","YSL","W","Tak","W","6uf","0","euf","0","rak","0","eak","0OH","3","7OH","0","7","Qfx","7","0fx","7DZ","7","QDZ","r","Q","TGC","Q","rGC","Qfx","*","WSL","T","W"};

    string[] Bai2 = new string[]{
	"tod","","a","f","d","","a","","","d","a","f","d","","a","","59wd","","a","f","d","a","","p","269","","","","","","8wy","","r","u","y","","r","","","y","r","u","y","","r","","0wy","","r","u","y","r","","9Qe","","","","","","a","f","G","8h","w","tG","y","u","a","f","G","h","G","f","d","a","","f","G","3h","7","0G","w","r","u","rf","G","2h","6G","9f","Qd","a","e","yf","G","8h","w","taj","y","u","","h","j","k","j","h","G","f","","","h","wh","y","","a","a","","a","p","Qya","p","p","y","","","f","G","8h","w","taG","u","o","af","G","h","G","f","d","a","","f","G","0h","r","aG","u","af","G","9h","eG","yf","d","a","e","f","G","8h","w","taj","u","o","h","j","k","j","h","G","f","","o","k","5k","9","w","rk","yk","o","y","jk","2jk","6j","9j","Q","ej","y","eh","","1l","5","8","0k","w","t","u","o","o","","u","","j","","h","","3l","7","0","wk","r","u","rG","6","2","6","9","Q","eh","y","eh","l","1l","5","8","0k","w","t","t","w","8","0","w","j","t","","wh","hj","5k","9","w","rk","y","","G","","2","6","9","Q","e","y","e",""
	};
    string[] Bai3 = new string[]{
	"sgH","","gH","J","gHl","","HlZ","","fhJ","","fhJ","DH","dh","g","","Osg","","Dh","h","fH","H","g","","Osg","","h","","h","fH","H","g","","","","Os","P","s","P","P","O","P","o","O","i","O","u","i","Y","i","t","s","P","s","P","P","O","P","o","OS","i","O","u","s","O","s","P","l","J","l","J","J","H","J","h","H","g","H","f","g","D","g","s","l","J","l","J","J","H","J","","J","L","l","H","f","l","H","l","J","Os","P","s","P","P","O","P","o","O","i","O","u","i","Y","i","t","s","P","s","P","P","O","P","OS","i","O","u","s","O","s","P","Hl","J","l","hJ","gJ","H","J","Dh","dH","g","H","Pf","sg","G","g","s","Hl","J","l","hJ","gJ","H","J","P","sL","l","SH","f","Dl","H","fl","J","gHt","","","","H","","J","","Yl","","","","Z","","f","","oJ","","g","","H","","G","","tdh","","","f","gH","","","","tl","","","","H","","J","","lY","","","","h","","f","","oJ","","g","","H","","G","","ts","","d","","D","","Df","ahJ","tsgH","","","","H","","J","","Yl","","","","Z","","f","","oJ","","g","","H","","G","","tdh","","","f","gH","","","","tHl","","","g","H","","gJ","","YDl","","g","","h","","sf","","oPJ","","g","","sG","","DG","","ts","i","d","","D","","f","h"
	};
    string[] Bai4 = new string[]{
	"6j","6","6j","6","6h","6","6h","6","6f","6","6f","6","6d","6f","6d","6s","4j","4","4j","4","4h","4","4h","4","8f","8","f8","8","8","8s","8d","8f","etu","s","","s","tu","s","d","f","wtu","s","","s","tu","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","","wt","s","d","f","etu","s","","s","tu","s","d","f","wtu","s","","s","tu","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","","wt","f","d","s","etud","","d","s","tud","","d","s","wtud","","p","p","tu","d","d","s","qetd","","d","s","etd","","o","o","0wt","","","","wt","s","d","f","etu","s","","s","tup","s","d","f","wtu","s","","s","tup","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","d","wt","s","","l","etu","","","k","","h","","d","wry","","","","d","d","","d","qet","s","s","s","g","","f","o","80w","","","d","","s","","l","etu","","","k","","h","","d","wry","","","","d","d","","d","qet","s","s","s","g","","f","f","80w","","","","f","h","","d","etu","s","d","","tuf","h","","d","wry","s","d","","ryf","h","","d","qet","s","d","","etd","f","","d","80w","s","s","d","0w","s","","l","etu","","","k","tu","h","","d","wry","","","","ryd","d","","d","qet","s","s","s","etg","","f","f","80w","","g","f","0w","","g","f","0w","","g","f","0w","","","","0wt","p","s","d","0wt","s","d","f","wry","d","h","j","wryh","f","d","p","s","etu","p","s","d","etu","s","d","f","qet","d","l","k","h","qet","f","l","k","h","0wt","p","s","d","0wt","s","d","f","wry","d","h","j","wryh","f","d","f","s","etu","p","s","d","etu","s","d","f","qet","d","l","k","h","qet","s","h","f","0wt","","","d","0wt","s","h","f","wry","","","d","wry","s","h","f","etu","","","d","etu","s","","s","qet","s","","s","qet","s","h","f","0wt","","","d","0wt","s","h","f","wry","","","d","wry","s","h","f","etu","","","d","etu","s","","s","qet","","","","qet","","",""
	};
    string[] Bai5 = new string[]{
	"qtg","","l","","J","H","Z","H","","WYh","H","h","D","g","Ei","","","","*Wg","","l","","J","H","Z","H","","Yh","H","h","D","s","t","","wP","","qtg","","l","","J","H","Z","H","","WYh","H","h","D","g","Ei","","","","*Wg","","l","","J","H","Z","H","","YV","v","c","Z","l","t","","wJ","","qt","","l","","J","","H","","WYh","H","h","D","Eig","","","","*W","","l","","J","","H","","Yh","H","h","D","s","","P","","qt","","l","","J","","H","","WYh","H","h","D","Egi","","","","*W","","g","","h","","H","","Yh","H","h","D","s","","P","",""
	};
    string[] Bai6 = new string[]{
	"Qr","","","P","P","I","T","","qW","","","P","P","I","T","","QE","","","P","P","I","T","","QE","","","P","P","I","T","","Qr","","","P","P","I","T","","qW","","","P","P","I","T","","QE","","","P","P","I","T","","QE","","","P","P","I","T","","QrY","","i","","","","T","","qWI","","O","P","O","I","Y","S","QE","P","","","","","Y","","QEO","","O","P","O","I","Y","S","Qr","P","","","","","I","","qWO","","I","i","","I","","Y","(W","","","","","","T","t","","","","","","","Y","T","QrY","","i","r","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QET","t","(W","","","(W","","","(WY","T","QrY","","i","Qr","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QE","","(WO","","O","(WP","O","I","(WY","T","QrY","","i","Qr","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QET","t","(W","","","(W","","","(W","","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","S","","QEO","","QEO","","O","QEP","O","I","QEY","T","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","g","","QEP","","(WG","","J","(WH","G","g","(WD","S","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","S","","QEO","","QEO","","O","QEP","O","I","QEY","T","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","g","","QEP","","(WG","","J","(WH","G","g","(WD","S"
	};
    string[] Bai7 = new string[]{
	"QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S",""
	};
    string[] Bai8 = new string[]{
	"(E","","P","o","P","","P","o","qtP","","P","o","P","","s","d","wy","","P","o","P","","P","P","wtD","","d","","s","","d","P","(E","","P","o","P","","P","o","qtP","","P","o","P","","s","d","wy","","P","o","P","","P","P","wtDh","","dg","","Pd","","sg","Pd","(E","os","","","","","P","","qtD","","d","","s","","d","P","wy","o","","","","","","g","","g","","hv","","","","","","jb","jb","hv","","gc","","dz","","gc","dz","","sl","","","","","","gc","","gc","","gv","","","","","","jb","jb","hv","","gc","","dz","","gc","dz","","sl","","","","","","PJ","","DZ","","dz","","sl","","dz","P","^(","o","^(","","^(","P","^(","p","8q","","8q","","8qP","","8qs","","9wp","P","9wp","o","9w","","9wJ","","wtZ","","wtz","","wtl","","wtzo","PJ","^(","h","^(","","^(","P","^(","p","8q","","8q","","8qP","","8qs","","9wp","P","9ws","o","9w","","9w","","","","","","gc","hv","","","hv","","hv","JB","hv","jb","","","jb","","JB","","lm","","jb","JB","jb","hv","","hv","","hv","","hv","","hv","","hv","gc","hv","","","hv","","hv","BJ","hv","bj","","","jb","","JB","","jlbm","","jb","JB","lm","hv","","hv","","hv","","hv","","hv","","hv","g","hv","","","hv","","hv","JB","hv","jb","","","jb","","JB","jlbm","","jb","JB","jb","hv","","hv","","hv","","hv","","hv","","hv","gc","hc","","","hv","","hv","JB","hv","jb","","","jb","","JB","","jlbm","","jb","JB","lm","hv","","hv","","hv","","","","",""
	};
    string[] Bai9 = new string[]{
	"JZv","","v","","jlv","","v","c","hz","","","z","l","z","l","z","c","J","","","J","j","J","j","J","z","h","","","","","h","j","Z","z","ZJv","","JZv","","ljv","","b","c","hz","","","z","l","z","l","z","c","J","","","J","j","J","j","J","z","h","","","o","i","o","P","d","g","PDh","","PDh","","psh","","h","g","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","o","i","o","p","P","d","PDh","","PDh","","psh","","pj","h","od","","d","s","d","s","d","g","YP","","Po","p","iP","p","P","d","o","","","","","o","P","d","PDh","","PDh","","psh","","h","g","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","o","i","o","p","P","d","PDh","","PDh","","psh","","pj","h","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","oh","ig","oh","pj","PJ","dz","hJv","","hJv","","hjv","","hv","gc","dz","","sl","dz","sl","dz","sl","dz","gc","PdJ","","PJ","pj","PJ","pj","PJ","dz","oPh","","oh","ig","oh","pj","JB","jb","gJv","","hJv","","hjv","","jb","gc","dz","","sl","dz","sl","dz","sl","dz","gc","PdJ","","PJ","pj","PJ","pj","PJ","dz","oPh","","oh","ig","ig","oh","oh","","Pv","Z","v","Z","sv","l","v","Pc","z","J","z","l","z","l","sz","c","PJ","h","J","j","sJ","j","J","Pz","h","g","h","g","h","j","sJ","z","Pv","Z","v","Z","sv","l","v","Pc","z","J","z","l","z","l","sz","c","PJ","h","J","j","sJ","j","J","Pz","h","g","h","g","h","j","J","z","ZvB","","",""
	};
    string[] Bai10 = new string[]{
	"$I","P","S","G","^I","P","S","G","*I","P","S","G","QI","P","S","G","%O","s","D","H","8O","s","D","H","(O","s","D","H","WO","s","D","H","^P","S","g","J","*P","S","g","J","qP","S","g","J","EP","S","g","J","*S","g","H","L","qS","g","H","L","WS","g","H","L","TS","g","H","L","$I","P","S","G","^I","P","S","G","*I","P","S","G","QI","P","S","G","%O","s","D","H","8O","s","D","H","(O","s","D","H","WO","s","D","H","^P","S","g","J","*P","S","g","J","qP","S","g","J","EP","S","g","J","*S","g","H","L","qS","g","H","L","WS","g","H","L","TS","g","H","L","ETI","","","","","","","","S","D","","S","H","","g","","tYO","","","","","","","","S","D","","S","s","","S","","ETi","","","","","","","","S","D","","S","H","","g","","TiOL","","l","","H","","D","g","","H","","g","D","","S","","ETI","","","","","","","","S","D","","S","H","","g","","tYO","","","","","","","","S","D","","S","s","","S","","ETi","","","","","","","","S","D","","S","H","","g","","TiOL","","l","","H","","D","g","","H","","g","D","","S","","$Q","","","","E","","","","TS","D","","S","IH","","g","","%W","","","","t","","","","YS","D","","S","Os","","S","","^E","","","","T","","","","iS","D","","S","PH","","g","","*TL","","l","","iH","","D","g","O","H","","g","D","","S","","$Q","","","","E","","","","TS","D","","S","IH","","g","","%W","","","","t","","","","YS","D","","S","Os","","S","","^E","","","","T","","","","iS","D","","S","PH","","g","","","","","","","","","","","","gL","","","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","Z","qWT","c","","Z","qWT","","L","","QET","","","","QET","","","$","S","$D","","$S","$H","","$g","","WtG","","","","WtG","","","%","S","%D","","%S","%s","","%S","","qET","qET","","qET","qET","","","^","S","^D","","^S","^H","","*g","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$","S","$D","","$S","$H","","$g","","WtG","","","","WtG","","","%","S","%D","","%S","%s","","%S","","qET","qET","","qET","qET","","","^","S","^D","","^S","^H","","*g","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S",""
	};
    string[] Bai11 = new string[]{
	"qWt","","s","(wE","s","","*qWs","s","s","s","P","O","O","","","P","s","*ws","WP","O","(wO","","(i","^9qP","","","i","","","","","qWt","i","s","(wE","s","Y","*qWs","D","S","s","P","O","","i","O","P","*w","W","","(w","","(","6(q","","","","","","","","qWt","","s","(wE","s","","*qWs","s","s","s","P","O","O","","","P","s","*ws","WP","O","(wO","","(i","^9qP","","","i","","","","","qWt","i","s","(wE","s","Y","*qWs","D","S","s","P","O","","i","O","P","*w","W","","(w","","(","6(q","","","","","","s","","D","","qWtg","","","(wEg","g","","*qW","","","","g","h","H","h","g","D","*qWD","","","(wEg","","","^9qO","","","","","","s","","D","","8qWg","","","^(wg","g","","%*q","","","","g","h","H","h","g","D","*qWD","","","(wEg","","","9qEO","","","","","","s","","D","","qWtg","","","(wEh","g","D","*qWs","","","P","s","D","s","","","","*qWD","D","S","(wEs","O","P","^9qs","s","","P","","","H","","h","","8qWg","","","^(wh","g","D","%*qs","","","P","s","D","s","","","","*qWD","D","S","(wEs","O","P","9qEs","s","","P","","i","i","O","i","P","WtOH","","WtOH","","wEoh","","wEYD","","qWig","","qWig","","qWYD","","qWig","","qWts","","","","WO","ts","qWig","","qWig","","wEoh","","wEts","","9qig","","9qig","","9qYD","","9qig","","9qyd","","","","","","qWOH","","qWOH","","(woh","","(wYD","","*qig","","*qig","","*qig","","*qPJ","","*qOH","","","","ig","oh","qWOH","","qWOH","","wEPJ","","wEsl","","qEgc","","qEgc","","qEgc","","qEDZ","","qEgc","","","","","","WtOH","","WtOH","","wEoh","","wEYD","","qWig","","qWig","","qWYD","","qWig","","qWts","","","","WO","ts","qWig","","qWig","","wEoh","","wEts","","9qig","","9qig","","9qYD","","9qig","","9qyd","","","","","","qWOH","","qWOH","","(woh","","(wYD","","*qig","","*qig","","*qig","","*qPJ","","*qOH","","","","ig","oh","qWOH","","qWOH","","wEPJ","","wEsl","","qEgc","","qEgc","","qEgc","","qEDZ","","qEgc","","","","",""
	};
    string[] Bai12 = new string[]{
	"i","","o","","8qWO","","","","","P","P","*qWO","","","","","","o","O","","8(WO","","Y","Y","","Y","i","(wE","i","Y","t","","i","","o","","8qWO","","","","","P","P","*qWO","","","","","","P","s","s","8(Ws","","s","","s","","P","","P","(wE","P","","O","","","O","P","","8qWO","","","P","","","O","*qW","","P","","s","O","","s","","8(Ws","","","O","","","i","(wEY","","","","","","O","P","","8qWO","","","P","","","O","*qW","","P","s","O","","s","","8(Ws","","","O","","","i","(wEY","","","","","O","","i","Y","*qEO","","O","*qEO","O","","*qEP","i","*qW","","","*qW","","O","*qWD","s","8qW","","","8qW","","O","8qWD","s","(wE","P","","(wE","","","(wE","","*qEO","","O","*qEO","O","","*qEP","i","*qW","","","*qW","","O","*qWD","s","8qW","","","8qW","","O","8qWD","s","(wE","P","","(wE","","","(wE","","*qEg","g","g","*qEg","g","","*qED","s","*qW","P","","*qW","","","*qW","s","8qW","s","s","8qWs","P","","8qWO","","(wEO","i","","(wE","","","(wEO","O","*qE","O","O","*qEO","O","","*qEP","","*qWO","O","O","*qWi","O","","*qWP","","8qWg","","D","8qW","P","","8qWO","","(wEg","","D","","P","","O","","*qEi","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","H","(wEh","H","","(wEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","H","(wEh","H","","(qEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","*qW","","H","8qWh","H","","8qWl","h","(wE","","H","(qEh","H","","(qEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","","(wE"
	};
    string[] Bai13 = new string[]{
	"yf","G","f","G","S","","f","G","rf","G","L","","","","","","If","G","f","G","S","","f","G","uf","G","L","","k","","f","","9Qep","p","p","p","I","u","u","","9Qr","","","","","","","u","*Qep","p","p","p","I","u","u","","0Wr","","","","","","","a","9QeS","a","S","a","S","a","p","I","9Qr","","","","","","p","a","*QeS","a","S","a","S","a","p","I","0Wr","","","","","","u","I","9Qep","p","p","p","S","","u","I","9Qrp","p","p","p","S","","u","I","*Qep","p","p","p","S","","u","I","0WrS","a","S","a","S","a","p","a","9QeS","","S","","S","","S","","9QrS","a","a","p","a","I","I","p","*Qea","I","I","p","","","I","p","0Wra","I","I","p","","","p","a","9QeS","","S","","S","","S","","9QrS","a","a","p","a","I","I","p","*Qea","I","I","p","","","","","","p","a","p","a","p","I","","9Qef","G","f","9QeG","S","","9Qef","G","9Qrf","G","L","9Qr","","","9Qr","","*Qef","G","f","*QeG","S","","*Qef","G","0Wrf","G","L","0Wr","k","","0Wrf","","9Qef","G","f","9QeG","S","","9Qef","G","9Qrf","G","L","9Qr","","","9Qr","","*Qef","G","f","*QeG","S","","*Qef","G","0Wra","p","a","p","a","p","I","","9Qeu","","","","","","","","","","",""
	};
    /// <summary>
    /// These two arrays hold no steps.
    /// </summary>
    string[] Bai14 = new string[]{
	
	};
    string[] Bai15 = new string[]{

	};
    #endregion
    /// <summary>
    /// First button number (1, 5, 9, 13 or 17) of the row in which a black tile slipped past the
    /// marker; Update resets that row when shifting the grid back.
    /// </summary>
    public int NhomBi = 1;
    /// <summary>
    /// Vt3Day1 is Button1's starting position, used as the bottom row height after a miss; Vt3Tam
    /// and Vt3Tam1 are scratch vectors.
    /// </summary>
    Vector3 Vt3Tam1, Vt3Tam, Vt3Day1;
    /// <summary>
    /// Row spacing: Button5's starting y minus Button1's.
    /// </summary>
    float kc;
    Text TextDM;
    /// <summary>
    /// TongSoBai bounds the purchase scan in Start; SoBaiUnlock counts the songs whose "Buy" flag
    /// is 1.
    /// </summary>
    const int TongSoBai = 15; int SoBaiUnlock;
    /// <summary>
    /// One-shot guards so the interstitial call and the wait canvas each trigger once per round.
    /// </summary>
    bool kthienqc, kthiencanwait;
    public int ktint;
    public bool KTDiChuyen;
    public float Speed;
    /// <summary>
    /// Plays the click and starts the share coroutine, which waits a frame before opening the
    /// system share sheet.
    /// </summary>
    public void ShareClick() { ClickS.Play(); StartCoroutine(ShareAndroidText()); }
    /// <summary>
    /// Opens the store page through the Android market URI scheme.
    /// </summary>
    public void RateClick() { ClickS.Play(); Application.OpenURL("market://details?id=obvevik.martingarrixpianochallenge"); }
    /// <summary>
    /// Signs in to Google Play Games, pushes all six stored scores to their leaderboards and opens
    /// the leaderboard view.
    /// </summary>
    public void TopClick()
    {
        ClickS.Play();
        // Activate makes the Play Games platform the target of Social calls, and the "PlayGame"
        // flag makes later Awake calls try to sign in on their own.
        PlayGamesPlatform.Activate();
        PlayerPrefs.SetInt("PlayGame", 1);
        // DaLogin is stored only from inside the callback, so the check just below still sees 0
        // unless an earlier sign-in already set it.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                PlayerPrefs.SetInt("DaLogin", 1);
            }
        });
        if (PlayerPrefs.GetInt("DaLogin") == 0)
        {


            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("DaLogin", 1);
                }
            });
        }
        // Scores are reported whatever the sign-in outcome; the empty callbacks ignore success and
        // failure alike.
        Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay0"), "YOUR_LEADERBOARD_ID_1",
            (bool success) =>
            {
            });
        Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay1"), "YOUR_LEADERBOARD_ID_2",
			(bool success) => {
			});


        // Play2 and Play3 default to 9999 rather than 0, matching the achievement checks in Start
        // where a lower value counts as better.
        Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay2", 9999), "YOUR_LEADERBOARD_ID_3",
			(bool success) => {
			});


        Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay3", 9999), "YOUR_LEADERBOARD_ID_4",
			(bool success) => {
			});
        Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay4"), "YOUR_LEADERBOARD_ID_5",
			(bool success) => {
			});


        Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay5"), "YOUR_LEADERBOARD_ID_6",
			(bool success) => {
			});
        // Opens the leaderboard UI right after queuing the reports, without waiting for their
        // callbacks.
        Social.ShowLeaderboardUI();
    }
    #region InitMusic
    /// <summary>
    /// Runs after Awake. Sets the scroll speed, grants achievements, wires up canvases and texts,
    /// and lays out the first four tiles. It then chooses the song, builds MotHai and converts the
    /// song's steps to numeric codes.
    /// </summary>
    void Start()
    {
        AdmobVNTIS._showBanner();
        kthienqc = false;
        if (PlayerPrefs.GetInt("EasyMode") == 1)
        {
            // Speed scales with screen height against a 1920-pixel reference. On a 1080-pixel
            // screen, easy gives 1600 * 1080 / 1920 = 900 units per second and hard gives 787.5.
            Speed = 1600f * Screen.height / 1920f;
        }
        else
        {
            Speed = 1400f * Screen.height / 1920f;

        }
        // Starting state: no step played yet, and the last placed step is 3 because the initial
        // layout covers steps 0 to 3.
        BienChay = 0; BienChayMau = 3;
        // Clears all 20 tiles to white before the four starting black tiles are set.
        for (int i = 1; i < 21; i++) { gox = GameObject.Find("Button" + i.ToString()); imx = gox.GetComponent<Image>(); imx.sprite = WhiteS; }
        #region UnlockAchieve
        // Achievements are checked only when a previous sign-in stored DaLogin as 1. Each "Un"
        // flag is stored before its report, so each one is sent at most once per device whether or
        // not the report succeeds.
        if (PlayerPrefs.GetInt("DaLogin") == 1)
        {
            if (PlayerPrefs.GetInt("Un1") == 0)
            {
                // SoLanPlayNew was already raised by this scene's Awake, so the 11th play gives 11
                // > 10 and unlocks the first achievement.
                if (PlayerPrefs.GetInt("SoLanPlayNew") > 10)
                {
                    PlayerPrefs.SetInt("Un1", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0f, (bool success) =>
                    {
                    });

                }
            }
            if (PlayerPrefs.GetInt("Un2") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlayNew") > 20)
                {
                    PlayerPrefs.SetInt("Un2", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un3") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlayNew") > 50)
                {
                    PlayerPrefs.SetInt("Un3", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un4") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlayNew") > 100)
                {
                    PlayerPrefs.SetInt("Un4", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un5") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlayNew") > 200)
                {
                    PlayerPrefs.SetInt("Un5", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un6") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlayNew") > 300)
                {
                    PlayerPrefs.SetInt("Un6", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_6", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un7") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlayNew") > 500)
                {
                    PlayerPrefs.SetInt("Un7", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_7", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un8") == 0)
            {
                // Passes if either the easy or the hard best score is above 300.
                if (PlayerPrefs.GetInt("HighScorePlay0") > 300 || PlayerPrefs.GetInt("HighScorePlay1") > 300)
                {
                    PlayerPrefs.SetInt("Un8", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_8", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un9") == 0)
            {
                if (PlayerPrefs.GetInt("HighScorePlay0") > 600 || PlayerPrefs.GetInt("HighScorePlay1") > 600)
                {
                    PlayerPrefs.SetInt("Un9", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_9", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un10") == 0)
            {
                // An unset key reads as 9999 and so never passes the "< 300" test.
                if (PlayerPrefs.GetInt("HighScorePlay2", 9999) < 300 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 300)
                {
                    PlayerPrefs.SetInt("Un10", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_10", 100.0f, (bool success) =>
                    {
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un11") == 0)
            {
                if (PlayerPrefs.GetInt("HighScorePlay2", 9999) < 200 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 200)
                {
                    PlayerPrefs.SetInt("Un11", 1);
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_11", 100.0f, (bool success) =>
                    {
                    });
                }
            }
        }
        #endregion
        // Only the play and guide canvases start visible; game over, wait and quit stay hidden
        // until Update or Escape shows them.
        CanGO = GameObject.Find("CanvasGO").GetComponent<Canvas>(); CanGO.enabled = false;
        CanWait = GameObject.Find("CanvasWait").GetComponent<Canvas>(); CanWait.enabled = false;
        CanPlay = GameObject.Find("CanvasPlay").GetComponent<Canvas>(); CanPlay.enabled = true;
        CanGuide = GameObject.Find("CanvasGuide").GetComponent<Canvas>(); CanGuide.enabled = true;
        CanQuit = GameObject.Find("CanvasQuit").GetComponent<Canvas>(); CanQuit.enabled = false;
        textSong = GameObject.Find("TextSong").GetComponent<Text>();
        // The diamond count shown here is the balance before this round; Update adds CrScore to it
        // when the round ends.
        TextDM = GameObject.Find("TextDiamonds").GetComponent<Text>(); TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();
        ImageGO = GameObject.Find("ImageGO"); TextGO = GameObject.Find("TextGO");
        EasyGO = GameObject.Find("EasyGO");
        HardGO = GameObject.Find("HardGO");
        ScoreGO = GameObject.Find("ScoreGO");
        // The failure image starts red; Update changes it to green only on a new best score.
        imi = ImageGO.GetComponent<Image>(); imi.sprite = RedS;
        var texm = GameObject.Find("TextMode").GetComponent<Text>();
        // The mode picks both the label and the best-score key, so the best-score line just below
        // and the end-of-round comparison in Update read the matching mode's record.
        if (PlayerPrefs.GetInt("EasyMode") == 0) { texm.text = "Tiles Hard"; HIGHSCORE = "HighScorePlay1"; } else { HIGHSCORE = "HighScorePlay0"; texm.text = "Tiles Easy"; }
        Text texte = EasyGO.GetComponent<Text>(); texte.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();
        texte = ScoreGO.GetComponent<Text>(); texte.text = "";
        // GetComponents returns every AudioSource on this GameObject; indexes 0 to 3 are taken at
        // the end of Start.
        Au = GetComponents<AudioSource>();
        // The four starting black tiles sit in column 2 of row 2, column 3 of row 3, column 2 of
        // row 4 and column 4 of row 5. These are RanDArray[0..3] = 2, 3, 2, 4, so DiChuyen's first
        // draw continues from index 4.
        gox1 = GameObject.Find("Button6"); imx1 = gox1.GetComponent<Image>(); imx1.sprite = BlackS;
        gox1 = GameObject.Find("Button11"); imx1 = gox1.GetComponent<Image>(); imx1.sprite = BlackS;
        gox1 = GameObject.Find("Button14"); imx1 = gox1.GetComponent<Image>(); imx1.sprite = BlackS;
        gox1 = GameObject.Find("Button20"); imx1 = gox1.GetComponent<Image>(); imx1.sprite = BlackS;

        // BaiChon 0 picks a random purchased song; 1 to 15 picks that song directly. Any other
        // value leaves BaiDuocChon unset.
        if (PlayerPrefs.GetInt("BaiChon") == 0) // chon bai cua app
        {
            #region randomnhieubai
            // Counts purchased songs, then picks the iChon-th purchased one in index order.
            // Random.Range with int bounds excludes the upper bound, so iChon runs from 1 to
            // SoBaiUnlock. With songs 2, 5 and 9 bought, SoBaiUnlock is 3, and iChon 2 picks song
            // 5.
            SoBaiUnlock = 0;
            for (int i = 1; i < TongSoBai + 1; i++)
            {
                if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1) SoBaiUnlock++;
            }

            int iChon = UnityEngine.Random.Range(1, SoBaiUnlock + 1);
            int demlock = 0;
            for (int i = 1; i < TongSoBai + 1; i++)
            {
                if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1)
                {
                    demlock++;
                    if (demlock == iChon)
                    {
                        switch (i)
                        {
                            case 1: BaiDuocChon = Bai1; textSong.text = TenBai1;
                                break;
                            case 2: BaiDuocChon = Bai2; textSong.text = TenBai2;
                                break;
                            case 3: BaiDuocChon = Bai3; textSong.text = TenBai3;
                                break;
                            case 4: BaiDuocChon = Bai4; textSong.text = TenBai4;
                                break;
                            case 5: BaiDuocChon = Bai5; textSong.text = TenBai5;
                                break;
                            case 6: BaiDuocChon = Bai6; textSong.text = TenBai6;
                                break;
                            case 7: BaiDuocChon = Bai7; textSong.text = TenBai7;
                                break;
                            case 8: BaiDuocChon = Bai8; textSong.text = TenBai8;
                                break;
                            case 9: BaiDuocChon = Bai9; textSong.text = TenBai9;
                                break;
                            case 10: BaiDuocChon = Bai10; textSong.text = TenBai10;
                                break;
                            case 11: BaiDuocChon = Bai11; textSong.text = TenBai11;
                                break;
                            case 12: BaiDuocChon = Bai12; textSong.text = TenBai12;
                                break;
                            case 13: BaiDuocChon = Bai13; textSong.text = TenBai13;
                                break;
                            case 14: BaiDuocChon = Bai14; textSong.text = TenBai14;
                                break;
                            case 15: BaiDuocChon = Bai15; textSong.text = TenBai15;
                                break;
                        }
                        // Leaves the scan once the chosen song is found, so later purchased songs
                        // are not visited.
                        break;
                    }
                }
            }
            #endregion
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 1) //chon trong playscene
        {
            BaiDuocChon = Bai1; textSong.text = TenBai1;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 2)
        {
            BaiDuocChon = Bai2; textSong.text = TenBai2;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 3)
        {
            BaiDuocChon = Bai3; textSong.text = TenBai3;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 4)
        {
            BaiDuocChon = Bai4; textSong.text = TenBai4;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 5)
        {
            BaiDuocChon = Bai5; textSong.text = TenBai5;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 6)
        {
            BaiDuocChon = Bai6; textSong.text = TenBai6;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 7)
        {
            BaiDuocChon = Bai7; textSong.text = TenBai7;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 8)
        {
            BaiDuocChon = Bai8; textSong.text = TenBai8;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 9)
        {
            BaiDuocChon = Bai9; textSong.text = TenBai9;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 10)
        {
            BaiDuocChon = Bai10; textSong.text = TenBai10;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 11)
        {
            BaiDuocChon = Bai11; textSong.text = TenBai11;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 12)
        {
            BaiDuocChon = Bai12; textSong.text = TenBai12;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 13)
        {
            BaiDuocChon = Bai13; textSong.text = TenBai13;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 14)
        {
            BaiDuocChon = Bai14; textSong.text = TenBai14;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 15)
        {
            BaiDuocChon = Bai15; textSong.text = TenBai15;
        }
        // Init must see the raw strings: it counts characters to decide one or two tiles, and the
        // conversion that follows doubles every length. The loop rewrites the chosen array in
        // place, for example a step "qW" becomes "1720". Running it a second time on the same
        // array would re-encode the digits and corrupt the steps.
        Init(BaiDuocChon); for (int i = 0; i < BaiDuocChon.Length; i++)
        {
            var strss = "";
            for (int j = 0; j < BaiDuocChon[i].Length; j++)
            {
                strss = strss + CharToNum(BaiDuocChon[i][j]);
            }
            BaiDuocChon[i] = strss;
        }
        // Index order matches how the AudioSources are arranged on the GameObject; fewer than four
        // would throw here.
        ClickS = Au[0];
        FinishS = Au[1];
        FailS = Au[2];
        HSS = Au[3];
    }
    /// <summary>
    /// s holds the native sound ids, indexed by code 0 to 60 as loaded in Awake; p keeps the values
    /// returned by each play call under the same index.
    /// </summary>
    public int[] s;
    public int[] p;
    /// <summary>
    /// Static, so it survives scene reloads within one process but not an app restart. A fresh
    /// launch therefore reloads the sounds even when PlayerPrefs still says they are loaded.
    /// </summary>
    static bool DaMakePool;
    /// <summary>
    /// Runs before Start. Prepares the sound pool, the random column sequence and the row
    /// distances, signs in if the player opted in, and counts the play.
    /// </summary>
    void Awake()
    {
        // Asks for 90 frames per second, which sets how often DiChuyen steps the rows and how
        // finely the timing checks in Update resolve.
        Application.targetFrameRate = 90;
        s = new int[63]; p = new int[63];
        string soundpiano = "s";
        // File prefix "s" by default; a Piano preference of 0 switches to the "g" set.
        if (PlayerPrefs.GetInt("Piano") == 0) soundpiano = "g";
        // The pool is built when the stored flag says nothing is loaded (as after HomeClick) or
        // when this process has not built it yet. Otherwise the ids saved from the last load are
        // reused, as on RePlayClick.
        if (PlayerPrefs.GetInt("DaLoadSound") == 0 || !DaMakePool)
        {
            // Creates a native pool allowing 16 streams at once, which caps how many notes can
            // overlap.
            AndroidNativeAudio.makePool(16);
            DaMakePool = true;
            for (int i = 0; i < 61; i++)
            {
                // Loads 61 files numbered from 1. With the default prefix, i = 0 loads "s1.wav"
                // into s[0] and i = 60 loads "s61.wav" into s[60].
                s[i] = AndroidNativeAudio.load(soundpiano + (i + 1).ToString() + ".wav", false);
                // Saves each id so a later scene load in the same process can reuse it without
                // reloading files.
                PlayerPrefs.SetInt("InitSound" + i.ToString(), s[i]);
            }
            PlayerPrefs.SetInt("DaLoadSound", 1);


        }
        else
        {
            for (int i = 0; i < 61; i++)
            {
                s[i] = PlayerPrefs.GetInt("InitSound" + i.ToString());
            }
        }
        if (PlayerPrefs.GetInt("EasyMode") == 1) EasyM = true; else EasyM = false;
        // 101 columns for DiChuyen to cycle through. The first four are fixed to match the
        // starting black tiles, and PosRD = 3 marks them as used.
        RanDArray = new int[101];
        RanDArray[0] = 2; RanDArray[1] = 3; RanDArray[2] = 2; RanDArray[3] = 4;
        PosRD = 3;
        for (int i = 4; i < 101; i++)
        {
            // Redraws until the column differs from the previous one. Two tiles placed back to
            // back, such as the pair of a two-tile row, therefore never share a column.
            do { RanDArray[i] = UnityEngine.Random.Range(1, 5); }
            while (RanDArray[i] == RanDArray[i - 1]);
        }
        // Fixes the wrap from index 100 back to 0. Entry 100 must differ from entry 99 and from
        // entry 0, which is 2. If entry 100 is 2 it becomes 1. If that now equals entry 99, the
        // next line makes it 3. For example, entry 99 = 1 and entry 100 = 2 ends as 3.
        if (RanDArray[100] == 2) RanDArray[100] = 1;
        if (RanDArray[99] == 1) RanDArray[100] = 3;
        gox1 = GameObject.Find("Button100"); gox = GameObject.Find("Button20");
        // kcc is Button20's starting height above the Button100 marker. A row recycled just below
        // the marker is raised by this amount, landing about where Button20 started relative to
        // the marker.
        kcc = gox.transform.position.y - gox1.transform.position.y;
        // Vt3Day1 and kc are both measured before any movement, so they describe the starting
        // layout: Button1's place and one row's height.
        gox1 = GameObject.Find("Button1"); Vt3Day1 = gox1.transform.position; gox = GameObject.Find("Button5"); kc = gox.transform.position.y - gox1.transform.position.y;
        if (DoDaiMin > Bai1.Length) DoDaiMin = Bai1.Length;
        if (DoDaiMin > Bai2.Length) DoDaiMin = Bai2.Length;
        if (DoDaiMin > Bai3.Length) DoDaiMin = Bai3.Length;
        if (DoDaiMin > Bai4.Length) DoDaiMin = Bai4.Length;
        if (DoDaiMin > Bai5.Length) DoDaiMin = Bai5.Length;
        if (DoDaiMin > Bai6.Length) DoDaiMin = Bai6.Length;
        if (DoDaiMin > Bai7.Length) DoDaiMin = Bai7.Length;
        // Keeps the screen on during play, since players go long stretches without other input.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Tries a silent sign-in only after TopClick has set "PlayGame"; success is recorded from
        // the callback.
        if (PlayerPrefs.GetInt("PlayGame") == 1)
        {
            if (PlayerPrefs.GetInt("DaLogin") == 0)
            {


                Social.localUser.Authenticate((bool success) =>
                {
                    if (success)
                    {
                        PlayerPrefs.SetInt("DaLogin", 1);
                    }
                });
            }
        }
        // Counted once per scene load, so a replay counts as another play; Start's achievement
        // checks read this updated value.
        PlayerPrefs.SetInt("SoLanPlayNew", PlayerPrefs.GetInt("SoLanPlayNew") + 1);
    }
    /// <summary>
    /// Builds MotHai from the raw step strings. Hard mode gives 1 tile for steps shorter than 2
    /// characters and 2 tiles otherwise; easy mode gives 1 tile for every step.
    /// </summary>
    void Init(string[] bdc)
    {
        DoDaiBai = bdc.Length;
        MotHai = new int[DoDaiBai];
        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            // Empty and one-character steps both need one tap, so only length decides; "" gives 1
            // and "qW" gives 2.
            for (int i = 0; i < DoDaiBai; i++) { if (bdc[i].Length < 2) MotHai[i] = 1; else MotHai[i] = 2; }
            // Steps 0 to 3 are forced to one tile because Start lays them out as single black
            // tiles, and the tap check compares taps against MotHai[BienChay].
            MotHai[0] = 1;
            MotHai[1] = 1;
            MotHai[2] = 1;
            MotHai[3] = 1;
        }
        else for (int i = 0; i < DoDaiBai; i++) MotHai[i] = 1;
    }
    #endregion
    #region ButtonClick
    /// <summary>
    /// Tap on row 2 (Buttons 5 to 8), column 1. All tap handlers follow the same scheme: check the
    /// tapped tile, set its column flag, and play the step once enough tiles are tapped. They then
    /// end the round if a black tile in another row lies below the tapped button.
    /// </summary>
    public void Button5Click()
    {
        gox = GameObject.Find("Button5"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            // Only a black tile scores. A tile already tapped (blue) or empty (white) counts as a
            // wrong tap.
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt5 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt6) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                // kt1 counts this tap plus the other columns already tapped for this step. For a
                // two-tile step, the first tap gives 1, which does not match 2, so the 0.2-second
                // timer starts. The second tap gives 2, plays the notes and clears the timer.
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                // Wrong tap: scrolling stops, the tapped tile blinks between white and red, and
                // Update settles the score on the next frame.
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button5"; PlayFail(); KTBlink = true;
            }
        }
        // This scan also runs before BatDau is set. A tap that lies above an unplayed black tile
        // ends the round even before scrolling starts.
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        // Rows move down, so a black tile lower than the tapped button belongs to
                        // an earlier step. Tapping row 3 while a black tile remains in row 2 ends
                        // the round, and that row 2 tile is the one that blinks.
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// Tap on row 2 (Buttons 5 to 8), column 2, using the Kt6 flag. This is the only handler that
    /// can start a round, so the first tap has to land on Button6, which Start makes black.
    /// </summary>
    public void Button6Click()
    {
        gox = GameObject.Find("Button6"); imx = gox.GetComponent<Image>();
        // BienChay stays 0 until the first step is played, so this also runs on later taps at step
        // 0, for instance after a full song loop brings BienChay back to 0.
        if (BienChay == 0) { BatDau = true; CanGuide.enabled = false; }
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt6 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button6"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// Tap on row 2, column 3; same scheme as Button5Click but sets Kt7 and skips Buttons 5 to 8 in
    /// the lower-tile scan.
    /// </summary>
    public void Button7Click()
    {
        gox = GameObject.Find("Button7"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt7 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt6) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button7"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// Tap on row 2, column 4; sets Kt8 and counts the other three column flags.
    /// </summary>
    public void Button8Click()
    {
        gox = GameObject.Find("Button8"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt8 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt6) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button8"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// Tap on row 1 (Buttons 1 to 4), column 1; sets the shared column flag Kt5, so any column-1
    /// tap in any row counts toward the same step.
    /// </summary>
    public void Button1Click()
    {
        gox = GameObject.Find("Button1"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt5 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt6) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button1"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 1, column 2, using Kt6; skips its own row in the lower-tile scan.
    /// </summary>
    public void Button2Click()
    {
        gox = GameObject.Find("Button2"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt6 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button2"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 1, column 3, using Kt7.
    /// </summary>
    public void Button3Click()
    {
        gox = GameObject.Find("Button3"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt7 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt6) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button3"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 1, column 4, using Kt8.
    /// </summary>
    public void Button4Click()
    {
        gox = GameObject.Find("Button4"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt8 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt6) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button4"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 3 (Buttons 9 to 12), column 1, using Kt5; its own row is skipped in the scan.
    /// </summary>
    public void Button9Click()
    {
        gox = GameObject.Find("Button9"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt5 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt6) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button9"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 3, column 2, using Kt6.
    /// </summary>
    public void Button10Click()
    {
        gox = GameObject.Find("Button10"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {

                imx.sprite = BlueS; Kt6 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button10"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 3, column 3, using Kt7.
    /// </summary>
    public void Button11Click()
    {
        gox = GameObject.Find("Button11"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt7 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt6) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button11"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 3, column 4, using Kt8.
    /// </summary>
    public void Button12Click()
    {
        gox = GameObject.Find("Button12"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt8 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt6) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button12"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 4 (Buttons 13 to 16), column 1, using Kt5.
    /// </summary>
    public void Button13Click()
    {
        gox = GameObject.Find("Button13"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt5 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt6) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button13"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 4, column 2, using Kt6.
    /// </summary>
    public void Button14Click()
    {
        gox = GameObject.Find("Button14"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt6 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button14"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 4, column 3, using Kt7.
    /// </summary>
    public void Button15Click()
    {
        gox = GameObject.Find("Button15"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt7 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt6) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button15"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 4, column 4, using Kt8.
    /// </summary>
    public void Button16Click()
    {
        gox = GameObject.Find("Button16"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt8 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt6) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button16"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 5 (Buttons 17 to 20), column 1, using Kt5.
    /// </summary>
    public void Button17Click()
    {
        gox = GameObject.Find("Button17"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt5 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt6) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button17"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 5, column 2, using Kt6.
    /// </summary>
    public void Button18Click()
    {
        gox = GameObject.Find("Button18"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt6 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt7) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button18"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 5, column 3, using Kt7.
    /// </summary>
    public void Button19Click()
    {
        gox = GameObject.Find("Button19"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt7 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt6) kt1 += 1; if (Kt8) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }
            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button19"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tap on row 5, column 4, using Kt8.
    /// </summary>
    public void Button20Click()
    {
        gox = GameObject.Find("Button20"); imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS; Kt8 = true; CrScore += 1;
                int kt1 = 1;
                if (Kt5) kt1 += 1; if (Kt6) kt1 += 1; if (Kt7) kt1 += 1;
                if (kt1 == MotHai[BienChay]) { ChuyenMau(); KTPhim1 = false; }
                else { KTPhim1 = true; TGPhim1 = Time.time; }
            }

            else
            {
                Speed = 0;
                KetThuc = true; BDDemBlink = Time.time; MauBiBlink = WhiteS; ButtonBiBlink = "Button20"; PlayFail(); KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString()); imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0; KetThuc = true; BDDemBlink = Time.time; MauBiBlink = BlackS; ButtonBiBlink = "Button" + i.ToString(); PlayFail(); KTBlink = true;
                        }
                    }
                }
            }
        }
    }
    #endregion
    #region SomePro
    /// <summary>
    /// Plays the current step and moves to the next. The converted step string is read two digits
    /// at a time, and each code indexes s. For a step that read "qW" before conversion, "1720"
    /// plays s[17] and s[20] together.
    /// </summary>
    void ChuyenMau()
    {
        // An empty step has length 0, so the loop plays nothing but the step still advances.
        for (int i = 0; i < BaiDuocChon[BienChay].Length / 2; i++)
        {
            int ii = int.Parse(BaiDuocChon[BienChay].Substring(i * 2, 2));
            // Codes of 80 and above are skipped, which drops the "99" that CharToNum returns for
            // characters outside its table.
            if (ii < 80) p[ii] = AndroidNativeAudio.play(s[ii], 1f, -1f, 1, 0, 1f);
        }
        // Clearing the column flags here starts the next step's tap count at zero.
        Kt5 = false; Kt6 = false; Kt7 = false; Kt8 = false;
        // The step index wraps to 0 after the last step, so the song restarts and the round goes
        // on.
        if (BienChay < DoDaiBai - 1) BienChay += 1; else BienChay = 0;
    }
    /// <summary>
    /// Shows the final score in ScoreGO and plays sounds 10, 20 and 30 at once as the failure
    /// chord.
    /// </summary>
    void PlayFail()
    {
        Text texte = ScoreGO.GetComponent<Text>();
        texte.text = CrScore.ToString();
        p[10] = AndroidNativeAudio.play(s[10], 1f, -1f, 1, 0, 1f);
        p[20] = AndroidNativeAudio.play(s[20], 1f, -1f, 1, 0, 1f);
        p[30] = AndroidNativeAudio.play(s[30], 1f, -1f, 1, 0, 1f);
    }
    /// <summary>
    /// Called every frame by Update while KTBlink is set; looks the button up by name each time.
    /// </summary>
    void BlinkB(string BtBl, Sprite Colo)
    {
        bti = GameObject.Find(BtBl); imi = bti.GetComponent<Image>();
        // Switches every tenth of a second. At Time.time 2.37, 23 is odd, so the tile is red; at
        // 2.41, 24 is even, so it shows Colo.
        if ((int)(Time.time * 10f) % 2 == 1) imi.sprite = RedS; else imi.sprite = Colo;
    }
    /// <summary>
    /// Moves all rows down by Speed times the frame time. A row that falls below the Button100
    /// marker either ends the round, if it still holds a black tile, or is recycled above with the
    /// next step's tiles.
    /// </summary>
    void DiChuyen()
    {
        for (int i = 1; i < 21; i++)
        {
            gox = GameObject.Find("Button" + i.ToString());
            // Uses Time.deltaTime, so the Escape pause (timeScale 0) also freezes the rows.
            Vt3Tam = gox.transform.position; Vt3Tam.y -= Speed * Time.deltaTime; gox.transform.position = Vt3Tam;
        }
        gox1 = GameObject.Find("Button100");
        // i takes 1, 5, 9, 13 and 17, the first button of each row; that button's height stands
        // for the whole row.
        for (int i = 1; i < 21; i += 4)
        {
            gox = GameObject.Find("Button" + i.ToString());
            // Rows still at or above the marker are left alone this frame.
            if (gox.transform.position.y >= gox1.transform.position.y) continue;
            for (int j = i; j < i + 4; j++)
            {
                imx = GameObject.Find("Button" + j.ToString()).GetComponent<Image>();
                // A black tile past the marker is a miss. The row and tile are recorded, scrolling
                // stops, and the method returns at once, leaving Update to shift the grid back
                // through KTChuyenNguoc.
                if (imx.sprite == BlackS)
                {
                    NhomBi = i; ButtonBiBlink = "Button" + j.ToString(); MauBiBlink = BlackS; Speed = 0; PlayFail(); KTChuyenNguoc = true;
                    return;
                }
            }
            // Advances to the step this recycled row will show, wrapping at the song's end just as
            // BienChay does.
            if (BienChayMau < DoDaiBai - 1) BienChayMau += 1; else BienChayMau = 0;
            for (int j = i; j < i + 4; j++)
            {
                gox = GameObject.Find("Button" + j.ToString());
                // Raises the row by kcc and clears it, so it re-enters above the visible rows as
                // the newest row.
                Vt3Tam = gox.transform.position; Vt3Tam.y += kcc; gox.transform.position = Vt3Tam;
                imx = gox.GetComponent<Image>(); imx.sprite = WhiteS;
            }
            // Places one or two black tiles, one per tile the step needs. Each tile advances
            // PosRD. Neighbouring RanDArray entries differ, so a pair lands in two different
            // columns: with PosRD at 3 and entries 4 and 5 equal to 1 and 3, Buttons i and i + 2
            // turn black.
            for (int k = 0; k < MotHai[BienChayMau]; k++)
            {
                // Wraps from 100 back to 0; Awake's fix-up keeps entry 100 different from entry 0.
                if (PosRD < 100) PosRD += 1; else PosRD = 0;
                gox = GameObject.Find("Button" + (i + RanDArray[PosRD] - 1).ToString()); imx = gox.GetComponent<Image>(); imx.sprite = BlackS;
            }
        }
    }
    /// <summary>
    /// Makes the end-of-round scoring in Update run once per round.
    /// </summary>
    bool KTSetKetThuc;
    /// <summary>
    /// Per-frame flow. It settles the round once it has ended and toggles pause on Escape. It then
    /// runs the ad and wait canvas timers, blinks the failing tile, and enforces the second-tap
    /// window. Finally it scrolls, handles a pending miss shift, and pulses the new-best text.
    /// </summary>
    void Update()
    {
        // Runs on the first frame after KetThuc turns true; a miss found in DiChuyen sets KetThuc
        // later in this Update, so it is settled on the next frame.
        if (KetThuc && !KTSetKetThuc)
        {
            KTSetKetThuc = true; CanGuide.enabled = false;
            // Every point of the round is added to the diamond balance, whether or not it is a
            // best score.
            PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + CrScore);
            TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();
            // Only a strictly higher score replaces the record; matching it shows the normal "BEST
            // SCORE" line and the fail sound.
            if (CrScore > PlayerPrefs.GetInt(HIGHSCORE))
            {
                imi = ImageGO.GetComponent<Image>(); imi.sprite = GreenS;
                PlayerPrefs.SetInt(HIGHSCORE, CrScore);
                textnewbest = EasyGO.GetComponent<Text>(); textnewbest.text = "NEW BEST SCORE";
                KTHighScore = true;
                Text texte = ScoreGO.GetComponent<Text>();
                texte.text = CrScore.ToString();
                HSS.Play();
            }
            else
            {
                imi = ImageGO.GetComponent<Image>(); imi.sprite = RedS;
                Text texte = EasyGO.GetComponent<Text>(); texte.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();
                texte = ScoreGO.GetComponent<Text>();
                texte.text = CrScore.ToString();
                FailS.Play();
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ClickS.Play();
            // Pausing sets timeScale to 0, which stops Time.time and Time.deltaTime, so scrolling,
            // the second-tap window and the end-of-round timers all freeze until Escape or
            // ResumeClick.
            if (!CanQuit.enabled) { CanQuit.enabled = true; Time.timeScale = 0f; } else { CanQuit.enabled = false; Time.timeScale = 1f; }
        }
        #region Ads
        // Runs only when the "DaNoAds" flag is 0, and only after the round ends.
        if (KetThuc && PlayerPrefs.GetInt("DaNoAds") == 0)
        {
            // The wait canvas shows only if a frame falls between 0.8 and 1.0 seconds after the
            // round ended; at 90 frames per second that window spans about 18 frames.
            if (Time.time - BDDemBlink > 0.8f && Time.time - BDDemBlink < 1f && !kthiencanwait)
            {
                CanWait.enabled = true; kthiencanwait = true;
            }
            // Hides the wait canvas from 1.5 seconds on; kthiencanwait is cleared, but the 0.8 to
            // 1.0 window has passed, so it does not show again.
            if (Time.time - BDDemBlink > 1.5f && kthiencanwait)
            {
                CanWait.enabled = false; kthiencanwait = false;
            }
            // The interstitial is requested once, from 1.3 seconds after the end.
            if (Time.time - BDDemBlink > 1.3f && !kthienqc)
            {
                AdmobVNTIS_Interstitial._showInterstitialImmediately(); kthienqc = true;
            }
        }
        // After tgblink seconds (1.5) the game-over canvas replaces the play canvas; until then
        // the failing tile keeps blinking.
        if (KTBlink) { BlinkB(ButtonBiBlink, MauBiBlink); if (Time.time - BDDemBlink > tgblink) { CanGO.enabled = true; CanPlay.enabled = false; } }
        // Covers a round that ended without KTBlink set; otherwise it has the same timing.
        if (KetThuc && !KTBlink && Time.time - BDDemBlink > tgblink) { CanGO.enabled = true; CanPlay.enabled = false; }
        #endregion
        // A two-tile step whose second tap has not come within 0.2 seconds ends the round.
        if (KTPhim1 && Time.time - TGPhim1 > TGGiuaHaiPhim)
        {
            // ykc starts far above any tile so the first black tile found replaces it; j falls
            // back to Button1 if no black tile exists.
            Speed = 0; float ykc = 99999f; int j = 1;
            for (int i = 1; i < 21; i++)
            {

                gox = GameObject.Find("Button" + i.ToString()); imx = gox.GetComponent<Image>();
                // Picks the lowest black tile, which is the step's untapped tile, as the one to
                // blink.
                if (imx.sprite == BlackS) { if (gox.transform.position.y < ykc) { ykc = gox.transform.position.y; j = i; } }
            }
            KTPhim1 = false;
            ButtonBiBlink = "Button" + j.ToString(); MauBiBlink = BlackS; BDDemBlink = Time.time; KTBlink = true; PlayFail();
            KetThuc = true;
        }
        // Scrolling runs only between the first tap and the end of the round.
        if (BatDau && !KetThuc) DiChuyen();
        // After a miss, moves every row up by one row height and sets the missed row to Button1's
        // starting height with white tiles. BlinkB then repaints the missed tile each frame.
        // BDDemBlink is set here, so the end-of-round timers count from this frame.
        if (KTChuyenNguoc)
        {
            for (int i = 1; i < 21; i++)
            {
                gox = GameObject.Find("Button" + i.ToString());
                Vector3 Vt3Tamx = gox.transform.position;
                // kc is one row's spacing measured in Awake.
                Vt3Tamx.y += kc;
                gox.transform.position = Vt3Tamx;
            }
            for (int i = NhomBi; i < NhomBi + 4; i++)
            {
                gox = GameObject.Find("Button" + i.ToString());
                Vt3Tam = gox.transform.position; Vt3Tam.y = Vt3Day1.y; gox.transform.position = Vt3Tam;
                imx = gox.GetComponent<Image>(); imx.sprite = WhiteS;
            }
            // Only this handler, after a miss, sets KetThuc, so the settling block at the top of
            // Update runs on the following frame.
            KTChuyenNguoc = false; KetThuc = true; BDDemBlink = Time.time;
            KTBlink = true;
        }
        // Alpha follows sin(40 t); one cycle lasts 2π / 40 ≈ 0.157 seconds, so the label flashes
        // about 6.4 times a second.
        if (KTHighScore) textnewbest.color = new Color(textnewbest.color.r, textnewbest.color.g, textnewbest.color.b, Mathf.Sin(Time.time * 40f));
    }
    #endregion

    /// <summary>
    /// Maps one step character to a two-digit sound code. The 63 known characters give "00" to "62"
    /// in table order, and anything else gives "99". For example 'q' gives "17" and 'W' gives "20".
    /// Every result has exactly two characters, which ChuyenMau's two-digit parsing depends on.
    /// </summary>
    public string CharToNum(char c)
    {
        string Res = "";
        if (c == '1') Res = "00"; else
            if (c == '!') Res = "01"; else
            if (c == '2') Res = "02"; else
            if (c == '@') Res = "03"; else
            if (c == '3') Res = "04"; else
            if (c == '4') Res = "05"; else
            if (c == '$') Res = "06"; else
            if (c == '5') Res = "07"; else
            if (c == '%') Res = "08"; else
            if (c == '6') Res = "09"; else
            if (c == '^') Res = "10"; else
            if (c == '7') Res = "11"; else
            if (c == '8') Res = "12"; else
            if (c == '*') Res = "13"; else
            if (c == '9') Res = "14"; else
            if (c == '(') Res = "15"; else
            if (c == '0') Res = "16"; else
            if (c == 'q') Res = "17"; else
            if (c == 'Q') Res = "18"; else
            if (c == 'w') Res = "19"; else
            if (c == 'W') Res = "20"; else
            if (c == 'e') Res = "21"; else
            if (c == 'E') Res = "22"; else
            if (c == 'r') Res = "23"; else
            if (c == 't') Res = "24"; else
            if (c == 'T') Res = "25"; else
            if (c == 'y') Res = "26"; else
            if (c == 'Y') Res = "27"; else
            if (c == 'u') Res = "28"; else
            if (c == 'i') Res = "29"; else
            if (c == 'I') Res = "30"; else
            if (c == 'o') Res = "31"; else
            if (c == 'O') Res = "32"; else
            if (c == 'p') Res = "33"; else
            if (c == 'P') Res = "34"; else
            if (c == 'a') Res = "35"; else
            if (c == 's') Res = "36"; else
            if (c == 'S') Res = "37"; else
            if (c == 'd') Res = "38"; else
            if (c == 'D') Res = "39"; else
            if (c == 'f') Res = "40"; else
            if (c == 'g') Res = "41"; else
            if (c == 'G') Res = "42"; else
            if (c == 'h') Res = "43"; else
            if (c == 'H') Res = "44"; else
            if (c == 'j') Res = "45"; else
            if (c == 'J') Res = "46"; else
            if (c == 'k') Res = "47"; else
            if (c == 'l') Res = "48"; else
            if (c == 'L') Res = "49"; else
            if (c == 'z') Res = "50"; else
            if (c == 'Z') Res = "51"; else
            if (c == 'x') Res = "52"; else
            if (c == 'c') Res = "53"; else
            if (c == 'C') Res = "54"; else
            if (c == 'v') Res = "55"; else
            if (c == 'V') Res = "56"; else
            if (c == 'b') Res = "57"; else
            if (c == 'B') Res = "58"; else
            if (c == 'n') Res = "59"; else
            if (c == 'm') Res = "60"; else
            if (c == 'M') Res = "61"; else
            if (c == '?') Res = "62"; else Res = "99";
        // The result always has two characters, so concatenated codes stay aligned for Substring(i
        // * 2, 2).
        return Res;
    }
    /// <summary>
    /// Plays one character's sound straight from s, using the same character-to-index table as
    /// CharToNum. Characters not in the table play nothing.
    /// </summary>
    private void PlayPiano(char C)
    {
        switch (C)
        {
            case '1': p[0] = AndroidNativeAudio.play(s[0], 1f, -1f, 1, 0, 1f); break;
            case '!': p[1] = AndroidNativeAudio.play(s[1], 1f, -1f, 1, 0, 1f); break;
            case '2': p[2] = AndroidNativeAudio.play(s[2], 1f, -1f, 1, 0, 1f); break;
            case '@': p[3] = AndroidNativeAudio.play(s[3], 1f, -1f, 1, 0, 1f); break;
            case '3': p[4] = AndroidNativeAudio.play(s[4], 1f, -1f, 1, 0, 1f); break;
            case '4': p[5] = AndroidNativeAudio.play(s[5], 1f, -1f, 1, 0, 1f); break;
            case '$': p[6] = AndroidNativeAudio.play(s[6], 1f, -1f, 1, 0, 1f); break;
            case '5': p[7] = AndroidNativeAudio.play(s[7], 1f, -1f, 1, 0, 1f); break;
            case '%': p[8] = AndroidNativeAudio.play(s[8], 1f, -1f, 1, 0, 1f); break;
            case '6': p[9] = AndroidNativeAudio.play(s[9], 1f, -1f, 1, 0, 1f); break;
            case '^': p[10] = AndroidNativeAudio.play(s[10], 1f, -1f, 1, 0, 1f); break;
            case '7': p[11] = AndroidNativeAudio.play(s[11], 1f, -1f, 1, 0, 1f); break;
            case '8': p[12] = AndroidNativeAudio.play(s[12], 1f, -1f, 1, 0, 1f); break;
            case '*': p[13] = AndroidNativeAudio.play(s[13], 1f, -1f, 1, 0, 1f); break;
            case '9': p[14] = AndroidNativeAudio.play(s[14], 1f, -1f, 1, 0, 1f); break;
            case '(': p[15] = AndroidNativeAudio.play(s[15], 1f, -1f, 1, 0, 1f); break;
            case '0': p[16] = AndroidNativeAudio.play(s[16], 1f, -1f, 1, 0, 1f); break;
            case 'q': p[17] = AndroidNativeAudio.play(s[17], 1f, -1f, 1, 0, 1f); break;
            case 'Q': p[18] = AndroidNativeAudio.play(s[18], 1f, -1f, 1, 0, 1f); break;
            case 'w': p[19] = AndroidNativeAudio.play(s[19], 1f, -1f, 1, 0, 1f); break;
            case 'W': p[20] = AndroidNativeAudio.play(s[20], 1f, -1f, 1, 0, 1f); break;
            case 'e': p[21] = AndroidNativeAudio.play(s[21], 1f, -1f, 1, 0, 1f); break;
            case 'E': p[22] = AndroidNativeAudio.play(s[22], 1f, -1f, 1, 0, 1f); break;
            case 'r': p[23] = AndroidNativeAudio.play(s[23], 1f, -1f, 1, 0, 1f); break;
            case 't': p[24] = AndroidNativeAudio.play(s[24], 1f, -1f, 1, 0, 1f); break;
            case 'T': p[25] = AndroidNativeAudio.play(s[25], 1f, -1f, 1, 0, 1f); break;
            case 'y': p[26] = AndroidNativeAudio.play(s[26], 1f, -1f, 1, 0, 1f); break;
            case 'Y': p[27] = AndroidNativeAudio.play(s[27], 1f, -1f, 1, 0, 1f); break;
            case 'u': p[28] = AndroidNativeAudio.play(s[28], 1f, -1f, 1, 0, 1f); break;
            case 'i': p[29] = AndroidNativeAudio.play(s[29], 1f, -1f, 1, 0, 1f); break;
            case 'I': p[30] = AndroidNativeAudio.play(s[30], 1f, -1f, 1, 0, 1f); break;
            case 'o': p[31] = AndroidNativeAudio.play(s[31], 1f, -1f, 1, 0, 1f); break;
            case 'O': p[32] = AndroidNativeAudio.play(s[32], 1f, -1f, 1, 0, 1f); break;
            case 'p': p[33] = AndroidNativeAudio.play(s[33], 1f, -1f, 1, 0, 1f); break;
            case 'P': p[34] = AndroidNativeAudio.play(s[34], 1f, -1f, 1, 0, 1f); break;
            case 'a': p[35] = AndroidNativeAudio.play(s[35], 1f, -1f, 1, 0, 1f); break;
            case 's': p[36] = AndroidNativeAudio.play(s[36], 1f, -1f, 1, 0, 1f); break;
            case 'S': p[37] = AndroidNativeAudio.play(s[37], 1f, -1f, 1, 0, 1f); break;
            case 'd': p[38] = AndroidNativeAudio.play(s[38], 1f, -1f, 1, 0, 1f); break;
            case 'D': p[39] = AndroidNativeAudio.play(s[39], 1f, -1f, 1, 0, 1f); break;
            case 'f': p[40] = AndroidNativeAudio.play(s[40], 1f, -1f, 1, 0, 1f); break;
            case 'g': p[41] = AndroidNativeAudio.play(s[41], 1f, -1f, 1, 0, 1f); break;
            case 'G': p[42] = AndroidNativeAudio.play(s[42], 1f, -1f, 1, 0, 1f); break;
            case 'h': p[43] = AndroidNativeAudio.play(s[43], 1f, -1f, 1, 0, 1f); break;
            case 'H': p[44] = AndroidNativeAudio.play(s[44], 1f, -1f, 1, 0, 1f); break;
            case 'j': p[45] = AndroidNativeAudio.play(s[45], 1f, -1f, 1, 0, 1f); break;
            case 'J': p[46] = AndroidNativeAudio.play(s[46], 1f, -1f, 1, 0, 1f); break;
            case 'k': p[47] = AndroidNativeAudio.play(s[47], 1f, -1f, 1, 0, 1f); break;
            case 'l': p[48] = AndroidNativeAudio.play(s[48], 1f, -1f, 1, 0, 1f); break;
            case 'L': p[49] = AndroidNativeAudio.play(s[49], 1f, -1f, 1, 0, 1f); break;
            case 'z': p[50] = AndroidNativeAudio.play(s[50], 1f, -1f, 1, 0, 1f); break;
            case 'Z': p[51] = AndroidNativeAudio.play(s[51], 1f, -1f, 1, 0, 1f); break;
            case 'x': p[52] = AndroidNativeAudio.play(s[52], 1f, -1f, 1, 0, 1f); break;
            case 'c': p[53] = AndroidNativeAudio.play(s[53], 1f, -1f, 1, 0, 1f); break;
            case 'C': p[54] = AndroidNativeAudio.play(s[54], 1f, -1f, 1, 0, 1f); break;
            case 'v': p[55] = AndroidNativeAudio.play(s[55], 1f, -1f, 1, 0, 1f); break;
            case 'V': p[56] = AndroidNativeAudio.play(s[56], 1f, -1f, 1, 0, 1f); break;
            case 'b': p[57] = AndroidNativeAudio.play(s[57], 1f, -1f, 1, 0, 1f); break;
            case 'B': p[58] = AndroidNativeAudio.play(s[58], 1f, -1f, 1, 0, 1f); break;
            case 'n': p[59] = AndroidNativeAudio.play(s[59], 1f, -1f, 1, 0, 1f); break;
            case 'm': p[60] = AndroidNativeAudio.play(s[60], 1f, -1f, 1, 0, 1f); break;
            case 'M': p[61] = AndroidNativeAudio.play(s[61], 1f, -1f, 1, 0, 1f); break;
            case '?': p[62] = AndroidNativeAudio.play(s[62], 1f, -1f, 1, 0, 1f); break;
            default: break;
        }
    }
    /// <summary>
    /// Undoes the Escape pause: restores normal time and hides the quit canvas.
    /// </summary>
    public void ResumeClick() { ClickS.Play(); Time.timeScale = 1f; CanQuit.enabled = false; }
    /// <summary>
    /// Opens the developer's store listing in the browser.
    /// </summary>
    public void MoreGameClick() { ClickS.Play(); Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games"); }
    /// <summary>
    /// Leaves for the menu and frees the native sounds first. All 61 ids are unloaded and the pool
    /// released, and DaLoadSound is reset to 0 so the next Awake reloads them. timeScale is
    /// restored in case the quit canvas had paused the game.
    /// </summary>
    public void HomeClick()
    {
        for (int i = 0; i < 61; i++)
        {
            AndroidNativeAudio.unload(s[i]);
        }
        AndroidNativeAudio.releasePool();
        PlayerPrefs.SetInt("DaLoadSound", 0);
        ClickS.Play();
        Time.timeScale = 1f;
        SceneManager.LoadScene("Menu");
    }
    /// <summary>
    /// Reloads this scene. The sound pool is kept, so Awake finds DaLoadSound = 1 and the static
    /// DaMakePool set, and reuses the stored ids. timeScale is reset so a replay started while
    /// paused does not stay frozen.
    /// </summary>
    public void RePlayClick()
    {
        ClickS.Play();
        Time.timeScale = 1f;
        SceneManager.LoadScene("Play1");
    }
    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void QuitClick()
    {
        Application.Quit();
    }

    /// <summary>
    /// Builds an Android ACTION_SEND intent with plain text, putting subject and body in the
    /// subject and text extras. It wraps the intent in a chooser titled "Share Via" and starts it
    /// from the current Unity activity.
    /// </summary>
    IEnumerator ShareAndroidText()
    {

        // Waits for the end of the frame so the intent is built after this frame's rendering.
        yield return new WaitForEndOfFrame();

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // The Intent builder methods return the intent itself, which is why each call asks for an
        // AndroidJavaObject result it never uses.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // The chooser lets the player pick the app to share with instead of going straight to a
        // default one.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }
}
