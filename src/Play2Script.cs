using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using Stores;     // cho phép dùng purchase trên app store.
using UnityEngine.SceneManagement;

public class Play2Script : MonoBehaviour {
	public Sprite BlackS, WhiteS, TranS, BlueS, RedS, GreenS;
	private GameObject bti, btj, ImageGO, TextGO, EasyGO, ScoreGO;
	private Image imi,imj;
	private GameObject gox;
	private Image imx;
	private int DoDaiMin = 9999;
	private string HIGHSCORE = "HighScorePlay2";
	private AudioSource ClickS,FinishS,FailS,HSS;
	private Text textSong;
	private float TGGiuaHaiPhim = 0.2f;
	private float TGChuyenMau,tgblink = 1.5f;
	private bool KTChuyenMau;
	private Canvas CanGO, CanPlay, CanGuide, CanNen, CanQuit, CanWait;
	private AudioSource[] Au;
	private bool KTPhim1,KTHighScore;
	private float TGPhim1,DemBlink;
	private string subject = "Garrix Piano Challenge";
	private string body = "Get Garrix Piano Challenge On GooglePlay: https://play.google.com/store/apps/details?id=qhpgames.martingarrixpianochallenge";
	public int[] MotHai;
	public int DoDaiBai,BienChay;
	public float BDDemBlink = 0f;
	private bool KTBlink;
	private string ButtonBiBlink;
	private Sprite MauBiBlink;
	public int CrScore; 
	private float CS;
	public bool BatDau,KetThuc;
	private float BatDauDem;
	public float TongTG;
	public bool Kt5,Kt6,Kt7,Kt8;
	private int SoBaiUnlock;
	public float Speed;
	private bool kthienqc,kthiencanwait,KTKetThuc;
	private Text TextDM, textnewbest;
	// mảng trong 15 bài hát.
	private string TenBai1 = "Scared To Be Lonely";
	private string[] Bai1 = new string [] {"Yf","D","","S","eTu","","S","a","S","f","","afH","0Wr","","","","","","","D","rYI","","D","S","f","D","","","TuO","","","","f","D","","S","eTu","","S","a","S","f","","afH","0Wr","","","","","","","D","rYI","","D","S","f","f","","","TuO","","a","a","f","a","","S","6","0","e","Ta","uf","a","","S","3","7","0","W","raf","af","","aD","7","Q","r","YaD","Iaf","af","","aD","*","W","Ta","ua","0f","a","","k","6","0","e","Ta","uf","a","","H","3","7","0","W","raf","af","","aG","7","Q","r","YD","If","f","","D","*","W","T","ua","0","S","","","60e","","","","H","","H","","370H","","G","","f","G","H","","7Qr","","","","f","","H","","*WTH","","G","","7Qrf","D","","S","60e","","","","H","H","H","H","370H","G","G","","f","G","H","G","7Qr","D","a","","","a","H","G","*WT","a","S","f","7Qr","G","","","60e","","","","H","","H","","370H","","G","","f","G","H","","7Qr","","","","f","","H","","*WTH","","G","","7Qrf","D","","S","60e","","6","","6H","H","6H","H","370H","G","3G","","3f","G","3H","G","7Qr","D","7a","","7","a","7H","G","*WT","f","a","S","SL","","ak","","6uf","0","euf","0","rak","0","eak","0OH","3","7OH","0","7","Qfx","7","0fx","7DZ","7","QDZ","r","Q","TDZ","QSL","rDZ","Qfx","*SL","W","T","W","YSL","W","Tak","W","6uf","0","euf","0","rak","0","eak","0OH","3","7OH","0","7","Qfx","7","0fx","7DZ","7","QDZ","r","Q","TGC","Q","rGC","Qfx","*","WSL","T","W"
	};
	
	private string TenBai2 = "In The Name Of Love";
	private string[] Bai2 = new string [] {"tod","","a","f","d","","a","","","d","a","f","d","","a","","59wd","","a","f","d","a","","p","269","","","","","","8wy","","r","u","y","","r","","","y","r","u","y","","r","","0wy","","r","u","y","r","","9Qe","","","","","","a","f","G","8h","w","tG","y","u","a","f","G","h","G","f","d","a","","f","G","3h","7","0G","w","r","u","rf","G","2h","6G","9f","Qd","a","e","yf","G","8h","w","taj","y","u","","h","j","k","j","h","G","f","","","h","wh","y","","a","a","","a","p","Qya","p","p","y","","","f","G","8h","w","taG","u","o","af","G","h","G","f","d","a","","f","G","0h","r","aG","u","af","G","9h","eG","yf","d","a","e","f","G","8h","w","taj","u","o","h","j","k","j","h","G","f","","o","k","5k","9","w","rk","yk","o","y","jk","2jk","6j","9j","Q","ej","y","eh","","1l","5","8","0k","w","t","u","o","o","","u","","j","","h","","3l","7","0","wk","r","u","rG","6","2","6","9","Q","eh","y","eh","l","1l","5","8","0k","w","t","t","w","8","0","w","j","t","","wh","hj","5k","9","w","rk","y","","G","","2","6","9","Q","e","y","e",""
	};
	
	private string TenBai3 = "Animals";
	private string[] Bai3 = new string [] {"sgH","","gH","J","gHl","","HlZ","","fhJ","","fhJ","DH","dh","g","","Osg","","Dh","h","fH","H","g","","Osg","","h","","h","fH","H","g","","","","Os","P","s","P","P","O","P","o","O","i","O","u","i","Y","i","t","s","P","s","P","P","O","P","o","OS","i","O","u","s","O","s","P","l","J","l","J","J","H","J","h","H","g","H","f","g","D","g","s","l","J","l","J","J","H","J","","J","L","l","H","f","l","H","l","J","Os","P","s","P","P","O","P","o","O","i","O","u","i","Y","i","t","s","P","s","P","P","O","P","OS","i","O","u","s","O","s","P","Hl","J","l","hJ","gJ","H","J","Dh","dH","g","H","Pf","sg","G","g","s","Hl","J","l","hJ","gJ","H","J","P","sL","l","SH","f","Dl","H","fl","J","gHt","","","","H","","J","","Yl","","","","Z","","f","","oJ","","g","","H","","G","","tdh","","","f","gH","","","","tl","","","","H","","J","","lY","","","","h","","f","","oJ","","g","","H","","G","","ts","","d","","D","","Df","ahJ","tsgH","","","","H","","J","","Yl","","","","Z","","f","","oJ","","g","","H","","G","","tdh","","","f","gH","","","","tHl","","","g","H","","gJ","","YDl","","g","","h","","sf","","oPJ","","g","","sG","","DG","","ts","i","d","","D","","f","h"
	
	};
	
	private string TenBai4 = "Don't Look Down";
	private string[] Bai4 = new string [] {"6j","6","6j","6","6h","6","6h","6","6f","6","6f","6","6d","6f","6d","6s","4j","4","4j","4","4h","4","4h","4","8f","8","f8","8","8","8s","8d","8f","etu","s","","s","tu","s","d","f","wtu","s","","s","tu","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","","wt","s","d","f","etu","s","","s","tu","s","d","f","wtu","s","","s","tu","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","","wt","f","d","s","etud","","d","s","tud","","d","s","wtud","","p","p","tu","d","d","s","qetd","","d","s","etd","","o","o","0wt","","","","wt","s","d","f","etu","s","","s","tup","s","d","f","wtu","s","","s","tup","s","s","s","qetj","","j","j","eth","h","f","","0wt","","","d","wt","s","","l","etu","","","k","","h","","d","wry","","","","d","d","","d","qet","s","s","s","g","","f","o","80w","","","d","","s","","l","etu","","","k","","h","","d","wry","","","","d","d","","d","qet","s","s","s","g","","f","f","80w","","","","f","h","","d","etu","s","d","","tuf","h","","d","wry","s","d","","ryf","h","","d","qet","s","d","","etd","f","","d","80w","s","s","d","0w","s","","l","etu","","","k","tu","h","","d","wry","","","","ryd","d","","d","qet","s","s","s","etg","","f","f","80w","","g","f","0w","","g","f","0w","","g","f","0w","","","","0wt","p","s","d","0wt","s","d","f","wry","d","h","j","wryh","f","d","p","s","etu","p","s","d","etu","s","d","f","qet","d","l","k","h","qet","f","l","k","h","0wt","p","s","d","0wt","s","d","f","wry","d","h","j","wryh","f","d","f","s","etu","p","s","d","etu","s","d","f","qet","d","l","k","h","qet","s","h","f","0wt","","","d","0wt","s","h","f","wry","","","d","wry","s","h","f","etu","","","d","etu","s","","s","qet","s","","s","qet","s","h","f","0wt","","","d","0wt","s","h","f","wry","","","d","wry","s","h","f","etu","","","d","etu","s","","s","qet","","","","qet","","",""
		
	};
	
	private string TenBai5 = "Virus";
	private string[] Bai5 = new string [] {"qtg","","l","","J","H","Z","H","","WYh","H","h","D","g","Ei","","","","*Wg","","l","","J","H","Z","H","","Yh","H","h","D","s","t","","wP","","qtg","","l","","J","H","Z","H","","WYh","H","h","D","g","Ei","","","","*Wg","","l","","J","H","Z","H","","YV","v","c","Z","l","t","","wJ","","qt","","l","","J","","H","","WYh","H","h","D","Eig","","","","*W","","l","","J","","H","","Yh","H","h","D","s","","P","","qt","","l","","J","","H","","WYh","H","h","D","Egi","","","","*W","","g","","h","","H","","Yh","H","h","D","s","","P","","",""
	};
	
	private string TenBai6 = "Opps";
	private string[] Bai6 = new string [] {"Qr","","","P","P","I","T","","qW","","","P","P","I","T","","QE","","","P","P","I","T","","QE","","","P","P","I","T","","Qr","","","P","P","I","T","","qW","","","P","P","I","T","","QE","","","P","P","I","T","","QE","","","P","P","I","T","","QrY","","i","","","","T","","qWI","","O","P","O","I","Y","S","QE","P","","","","","Y","","QEO","","O","P","O","I","Y","S","Qr","P","","","","","I","","qWO","","I","i","","I","","Y","(W","","","","","","T","t","","","","","","","Y","T","QrY","","i","r","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QET","t","(W","","","(W","","","(WY","T","QrY","","i","Qr","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QE","","(WO","","O","(WP","O","I","(WY","T","QrY","","i","Qr","","","QrT","","qWI","","O","qWP","O","I","qWY","S","QE","P","","QE","","","QEY","","QEO","","O","QEP","O","I","QEY","S","Qr","P","","Qr","","","QrI","","qWO","","I","qWi","","I","qW","Y","QE","","","QE","","","QET","t","(W","","","(W","","","(W","","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","S","","QEO","","QEO","","O","QEP","O","I","QEY","T","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","g","","QEP","","(WG","","J","(WH","G","g","(WD","S","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","S","","QEO","","QEO","","O","QEP","O","I","QEY","T","QrD","","P","Qr","S","","QrO","","qWO","","O","qWP","O","I","qWY","T","QED","","P","QE","g","","QEP","","(WG","","J","(WH","G","g","(WD","S"
	};
	
	private string TenBai7 = "Forbidden Voices";
	private string[] Bai7 = new string [] {"QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S","","QET","","g","","J","","g","","ETi","","g","","H","","S","","WtY","","g","","H","","L","l","(QEJ","l","H","","qWTH","","S",""
	};
	
	private string TenBai8 = "Lions In The Wind";
	private string[] Bai8 = new string [] {"(E","","P","o","P","","P","o","qtP","","P","o","P","","s","d","wy","","P","o","P","","P","P","wtD","","d","","s","","d","P","(E","","P","o","P","","P","o","qtP","","P","o","P","","s","d","wy","","P","o","P","","P","P","wtDh","","dg","","Pd","","sg","Pd","(E","os","","","","","P","","qtD","","d","","s","","d","P","wy","o","","","","","","g","","g","","hv","","","","","","jb","jb","hv","","gc","","dz","","gc","dz","","sl","","","","","","gc","","gc","","gv","","","","","","jb","jb","hv","","gc","","dz","","gc","dz","","sl","","","","","","PJ","","DZ","","dz","","sl","","dz","P","^(","o","^(","","^(","P","^(","p","8q","","8q","","8qP","","8qs","","9wp","P","9wp","o","9w","","9wJ","","wtZ","","wtz","","wtl","","wtzo","PJ","^(","h","^(","","^(","P","^(","p","8q","","8q","","8qP","","8qs","","9wp","P","9ws","o","9w","","9w","","","","","","gc","hv","","","hv","","hv","JB","hv","jb","","","jb","","JB","","lm","","jb","JB","jb","hv","","hv","","hv","","hv","","hv","","hv","gc","hv","","","hv","","hv","BJ","hv","bj","","","jb","","JB","","jlbm","","jb","JB","lm","hv","","hv","","hv","","hv","","hv","","hv","g","hv","","","hv","","hv","JB","hv","jb","","","jb","","JB","jlbm","","jb","JB","jb","hv","","hv","","hv","","hv","","hv","","hv","gc","hc","","","hv","","hv","JB","hv","jb","","","jb","","JB","","jlbm","","jb","JB","lm","hv","","hv","","hv","","","","",""
		
	};
	
	private string TenBai9 = "Byte";
	private string[] Bai9 = new string [] {"JZv","","v","","jlv","","v","c","hz","","","z","l","z","l","z","c","J","","","J","j","J","j","J","z","h","","","","","h","j","Z","z","ZJv","","JZv","","ljv","","b","c","hz","","","z","l","z","l","z","c","J","","","J","j","J","j","J","z","h","","","o","i","o","P","d","g","PDh","","PDh","","psh","","h","g","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","o","i","o","p","P","d","PDh","","PDh","","psh","","pj","h","od","","d","s","d","s","d","g","YP","","Po","p","iP","p","P","d","o","","","","","o","P","d","PDh","","PDh","","psh","","h","g","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","o","i","o","p","P","d","PDh","","PDh","","psh","","pj","h","od","","d","s","d","s","d","g","YP","","oP","p","iP","p","P","d","o","","oh","ig","oh","pj","PJ","dz","hJv","","hJv","","hjv","","hv","gc","dz","","sl","dz","sl","dz","sl","dz","gc","PdJ","","PJ","pj","PJ","pj","PJ","dz","oPh","","oh","ig","oh","pj","JB","jb","gJv","","hJv","","hjv","","jb","gc","dz","","sl","dz","sl","dz","sl","dz","gc","PdJ","","PJ","pj","PJ","pj","PJ","dz","oPh","","oh","ig","ig","oh","oh","","Pv","Z","v","Z","sv","l","v","Pc","z","J","z","l","z","l","sz","c","PJ","h","J","j","sJ","j","J","Pz","h","g","h","g","h","j","sJ","z","Pv","Z","v","Z","sv","l","v","Pc","z","J","z","l","z","l","sz","c","PJ","h","J","j","sJ","j","J","Pz","h","g","h","g","h","j","J","z","ZvB","","",""
	};
	
	private string TenBai10 = "Wiee";
	private string[] Bai10 = new string [] {"$I","P","S","G","^I","P","S","G","*I","P","S","G","QI","P","S","G","%O","s","D","H","8O","s","D","H","(O","s","D","H","WO","s","D","H","^P","S","g","J","*P","S","g","J","qP","S","g","J","EP","S","g","J","*S","g","H","L","qS","g","H","L","WS","g","H","L","TS","g","H","L","$I","P","S","G","^I","P","S","G","*I","P","S","G","QI","P","S","G","%O","s","D","H","8O","s","D","H","(O","s","D","H","WO","s","D","H","^P","S","g","J","*P","S","g","J","qP","S","g","J","EP","S","g","J","*S","g","H","L","qS","g","H","L","WS","g","H","L","TS","g","H","L","ETI","","","","","","","","S","D","","S","H","","g","","tYO","","","","","","","","S","D","","S","s","","S","","ETi","","","","","","","","S","D","","S","H","","g","","TiOL","","l","","H","","D","g","","H","","g","D","","S","","ETI","","","","","","","","S","D","","S","H","","g","","tYO","","","","","","","","S","D","","S","s","","S","","ETi","","","","","","","","S","D","","S","H","","g","","TiOL","","l","","H","","D","g","","H","","g","D","","S","","$Q","","","","E","","","","TS","D","","S","IH","","g","","%W","","","","t","","","","YS","D","","S","Os","","S","","^E","","","","T","","","","iS","D","","S","PH","","g","","*TL","","l","","iH","","D","g","O","H","","g","D","","S","","$Q","","","","E","","","","TS","D","","S","IH","","g","","%W","","","","t","","","","YS","D","","S","Os","","S","","^E","","","","T","","","","iS","D","","S","PH","","g","","","","","","","","","","","","gL","","","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$SL","","$DZ","","$SL","$HV","","$gc","","WtY","","","","WtY","","","%SL","","%DZ","","%SL","%sl","","%SL","","qET","qET","","qET","qET","","","^SL","","^DZ","","^SL","^HV","","^gc","","qWTL","","l","","qWTH","","D","Z","qWT","c","","Z","qWT","","L","","QET","","","","QET","","","$","S","$D","","$S","$H","","$g","","WtG","","","","WtG","","","%","S","%D","","%S","%s","","%S","","qET","qET","","qET","qET","","","^","S","^D","","^S","^H","","*g","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S","","QET","","","","QET","","","$","S","$D","","$S","$H","","$g","","WtG","","","","WtG","","","%","S","%D","","%S","%s","","%S","","qET","qET","","qET","qET","","","^","S","^D","","^S","^H","","*g","","qWTL","","l","","qWTH","","D","g","qWT","H","","g","qWTD","","S",""
	};
	
	private string TenBai11 = "Now That I've Found You";
	private string[] Bai11 = new string [] {"qWt","","s","(wE","s","","*qWs","s","s","s","P","O","O","","","P","s","*ws","WP","O","(wO","","(i","^9qP","","","i","","","","","qWt","i","s","(wE","s","Y","*qWs","D","S","s","P","O","","i","O","P","*w","W","","(w","","(","6(q","","","","","","","","qWt","","s","(wE","s","","*qWs","s","s","s","P","O","O","","","P","s","*ws","WP","O","(wO","","(i","^9qP","","","i","","","","","qWt","i","s","(wE","s","Y","*qWs","D","S","s","P","O","","i","O","P","*w","W","","(w","","(","6(q","","","","","","s","","D","","qWtg","","","(wEg","g","","*qW","","","","g","h","H","h","g","D","*qWD","","","(wEg","","","^9qO","","","","","","s","","D","","8qWg","","","^(wg","g","","%*q","","","","g","h","H","h","g","D","*qWD","","","(wEg","","","9qEO","","","","","","s","","D","","qWtg","","","(wEh","g","D","*qWs","","","P","s","D","s","","","","*qWD","D","S","(wEs","O","P","^9qs","s","","P","","","H","","h","","8qWg","","","^(wh","g","D","%*qs","","","P","s","D","s","","","","*qWD","D","S","(wEs","O","P","9qEs","s","","P","","i","i","O","i","P","WtOH","","WtOH","","wEoh","","wEYD","","qWig","","qWig","","qWYD","","qWig","","qWts","","","","WO","ts","qWig","","qWig","","wEoh","","wEts","","9qig","","9qig","","9qYD","","9qig","","9qyd","","","","","","qWOH","","qWOH","","(woh","","(wYD","","*qig","","*qig","","*qig","","*qPJ","","*qOH","","","","ig","oh","qWOH","","qWOH","","wEPJ","","wEsl","","qEgc","","qEgc","","qEgc","","qEDZ","","qEgc","","","","","","WtOH","","WtOH","","wEoh","","wEYD","","qWig","","qWig","","qWYD","","qWig","","qWts","","","","WO","ts","qWig","","qWig","","wEoh","","wEts","","9qig","","9qig","","9qYD","","9qig","","9qyd","","","","","","qWOH","","qWOH","","(woh","","(wYD","","*qig","","*qig","","*qig","","*qPJ","","*qOH","","","","ig","oh","qWOH","","qWOH","","wEPJ","","wEsl","","qEgc","","qEgc","","qEgc","","qEDZ","","qEgc","","","","",""
	};
	
	private string TenBai12 = "Sun Is Never Going Down";
	private string[] Bai12 = new string [] {"i","","o","","8qWO","","","","","P","P","*qWO","","","","","","o","O","","8(WO","","Y","Y","","Y","i","(wE","i","Y","t","","i","","o","","8qWO","","","","","P","P","*qWO","","","","","","P","s","s","8(Ws","","s","","s","","P","","P","(wE","P","","O","","","O","P","","8qWO","","","P","","","O","*qW","","P","","s","O","","s","","8(Ws","","","O","","","i","(wEY","","","","","","O","P","","8qWO","","","P","","","O","*qW","","P","s","O","","s","","8(Ws","","","O","","","i","(wEY","","","","","O","","i","Y","*qEO","","O","*qEO","O","","*qEP","i","*qW","","","*qW","","O","*qWD","s","8qW","","","8qW","","O","8qWD","s","(wE","P","","(wE","","","(wE","","*qEO","","O","*qEO","O","","*qEP","i","*qW","","","*qW","","O","*qWD","s","8qW","","","8qW","","O","8qWD","s","(wE","P","","(wE","","","(wE","","*qEg","g","g","*qEg","g","","*qED","s","*qW","P","","*qW","","","*qW","s","8qW","s","s","8qWs","P","","8qWO","","(wEO","i","","(wE","","","(wEO","O","*qE","O","O","*qEO","O","","*qEP","","*qWO","O","O","*qWi","O","","*qWP","","8qWg","","D","8qW","P","","8qWO","","(wEg","","D","","P","","O","","*qEi","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","H","(wEh","H","","(wEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","H","(wEh","H","","(qEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","*qW","","H","8qWh","H","","8qWl","h","(wE","","H","(qEh","H","","(qEZ","c","*qE","","H","*qEh","H","","*qEJ","H","*qW","","H","*qWh","H","","*qWZ","l","8qW","","H","8qWh","H","","8qWl","h","(wE","","","(wE"
	};
	
	private string TenBai13 = "There For You";
	private string[] Bai13 = new string [] {"yf","G","f","G","S","","f","G","rf","G","L","","","","","","If","G","f","G","S","","f","G","uf","G","L","","k","","f","","9Qep","p","p","p","I","u","u","","9Qr","","","","","","","u","*Qep","p","p","p","I","u","u","","0Wr","","","","","","","a","9QeS","a","S","a","S","a","p","I","9Qr","","","","","","p","a","*QeS","a","S","a","S","a","p","I","0Wr","","","","","","u","I","9Qep","p","p","p","S","","u","I","9Qrp","p","p","p","S","","u","I","*Qep","p","p","p","S","","u","I","0WrS","a","S","a","S","a","p","a","9QeS","","S","","S","","S","","9QrS","a","a","p","a","I","I","p","*Qea","I","I","p","","","I","p","0Wra","I","I","p","","","p","a","9QeS","","S","","S","","S","","9QrS","a","a","p","a","I","I","p","*Qea","I","I","p","","","","","","p","a","p","a","p","I","","9Qef","G","f","9QeG","S","","9Qef","G","9Qrf","G","L","9Qr","","","9Qr","","*Qef","G","f","*QeG","S","","*Qef","G","0Wrf","G","L","0Wr","k","","0Wrf","","9Qef","G","f","9QeG","S","","9Qef","G","9Qrf","G","L","9Qr","","","9Qr","","*Qef","G","f","*QeG","S","","*Qef","G","0Wra","p","a","p","a","p","I","","9Qeu","","","","","","","","","","",""
	};
	
	private string TenBai14 = " ";
	private string[] Bai14 = new string [0];
	
	private string TenBai15 = " ";
	private string[] Bai15 = new string [0];
	
	// mảng chứa bài hát đã chọn.
	private string[] BaiDuocChon;
	public int ktint;
	public int[] s, p;
	static bool DaMakePool;
	
	public void ShareClick() {
		ClickS.Play ();
		StartCoroutine(ShareAndroidText());  // android.
	} // click vào button share.
	
	public void RateClick() {
		ClickS.Play ();
		#if UNITY_ANDROID
		Application.OpenURL ("market://details?id=qhpgames.martingarrixpianochallenge");
		#endif
	} // click vào button rate.
	
	public void TopClick() { // hiện top.
		ClickS.Play ();
		// hiện top.
		// hàm để hiển thị UI trong game của google GPGS.
		// nếu GPGS chưa đăng nhập trước đó, thì sẽ đăng nhập bên trong game mà không cần mở google.
		PlayGamesPlatform.Activate ();  // Bắt đầu GPGS
		
		PlayerPrefs.SetInt ("PlayGame", 1);
		
		Social.localUser.Authenticate ((bool success) => {  // nếu đăng nhập rồi, thì trước khi hiện UI luôn luôn phải login lại trước.
			if (success) {
				PlayerPrefs.SetInt ("DaLogin", 1);
			}} );
		
		if (PlayerPrefs.GetInt ("DaLogin") == 0) {  // nếu chưa login thì login.
			Social.localUser.Authenticate ((bool success) => { 
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}});
			
		}
		
		Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay0"), "LEADERBOARD_ID_PLAY0", (bool success) => { });
		Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay1"), "LEADERBOARD_ID_PLAY1", (bool success) => { });
		Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay2", 9999), "LEADERBOARD_ID_PLAY2", (bool success) => { });
		Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay3", 9999), "LEADERBOARD_ID_PLAY3", (bool success) => { });
		
		
		Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay4"), "LEADERBOARD_ID_PLAY4", (bool success) => { });
		Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay5"), "LEADERBOARD_ID_PLAY5", (bool success) => { });
		
		Social.ShowLeaderboardUI ();  // Call up the ranking interface.
	}
	
	void Start () {
		AdmobVNTIS._showBanner ();

		kthienqc = false;
		
		// kiểm tra để update nhiệm vụ.
		if (PlayerPrefs.GetInt ("DaLogin") == 1) {
			// update nhiệm vụ 1.
			if (PlayerPrefs.GetInt ("Un1") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 10) {
				PlayerPrefs.SetInt ("Un1", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_1", 100.0, (bool success) => { });
			}
			// update nhiệm vụ 2.
			if (PlayerPrefs.GetInt ("Un2") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 20) {
				PlayerPrefs.SetInt ("Un2", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_2", 100.0, (bool success) => { });
			}
			// update nhiệm vụ 3.
			if (PlayerPrefs.GetInt ("Un3") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 50) {
				PlayerPrefs.SetInt ("Un3", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_3", 100.0, (bool success) => { });
			}
			// update nhiệm vụ 4.
			if (PlayerPrefs.GetInt ("Un4") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 100) {
				PlayerPrefs.SetInt ("Un4", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_4", 100.0, (bool success) => { });
			}
			
			// update nhiệm vụ 5.
			if (PlayerPrefs.GetInt ("Un5") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 200) {
				PlayerPrefs.SetInt ("Un5", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_5", 100.0, (bool success) => { });
			}
			
			// update nhiệm vụ 6.
			if (PlayerPrefs.GetInt ("Un6") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 300) {
				PlayerPrefs.SetInt ("Un6", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_6", 100.0, (bool success) => { });
			}
			
			// update nhiệm vụ 7.
			if (PlayerPrefs.GetInt ("Un7") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 500) {
				PlayerPrefs.SetInt ("Un7", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_7", 100.0, (bool success) => { });
			}
			// update nhiệm vụ 8.
			if (PlayerPrefs.GetInt ("Un8") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay0") > 300 || PlayerPrefs.GetInt ("HighScorePlay1") > 300) {
					PlayerPrefs.SetInt ("Un8", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_8", 100.0, (bool success) => { });
				}
			}
			// update nhiệm vụ 9.
			if (PlayerPrefs.GetInt ("Un9") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay0") > 600 || PlayerPrefs.GetInt ("HighScorePlay1") > 600) {
					PlayerPrefs.SetInt ("Un9", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_9", 100.0, (bool success) => { });
				}
			}
			// update nhiệm vụ 10.
			if (PlayerPrefs.GetInt ("Un10") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay2", 9999) < 300 || PlayerPrefs.GetInt ("HighScorePlay3", 9999) < 300) {
					PlayerPrefs.SetInt ("Un10", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_10", 100.0, (bool success) => { });
				}
			}
			// update nhiệm vụ 11.
			if (PlayerPrefs.GetInt ("Un11") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay2", 9999) < 200 || PlayerPrefs.GetInt ("HighScorePlay3", 9999) < 200) {
					PlayerPrefs.SetInt ("Un11", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_11", 100.0, (bool success) => { });
				}
			}
		}
		
		CanWait = GameObject.Find("CanvasWait").GetComponent<Canvas>();
		CanWait.enabled = false;
		
		CanGO = GameObject.Find ("CanvasGO").GetComponent<Canvas> ();
		CanGO.enabled = false;
		
		CanPlay = GameObject.Find ("CanvasPlay").GetComponent<Canvas> ();
		CanPlay.enabled = true;
		
		CanGuide = GameObject.Find ("CanvasGuide").GetComponent<Canvas> ();
		CanGuide.enabled = true;
		
		CanNen = GameObject.Find ("CanvasNen").GetComponent<Canvas> ();
		CanNen.enabled = true;
		
		CanQuit = GameObject.Find ("CanvasQuit").GetComponent<Canvas> ();
		CanQuit.enabled = false;
		
		textSong = GameObject.Find ("TextSong").GetComponent<Text> ();

		TextDM = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
		TextDM.text = PlayerPrefs.GetInt ("Diamonds").ToString ();

		Text textmode = GameObject.Find ("TextMode").GetComponent<Text> ();
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			textmode.text = "Tiles Hard";
			HIGHSCORE = "HighScorePlay2";
		} else {
			HIGHSCORE = "HighScorePlay3";
			textmode.text = "Tiles Easy";
		}

		ImageGO = GameObject.Find ("ImageGO");
		TextGO = GameObject.Find ("TextGO");
		EasyGO = GameObject.Find ("EasyGO");
		ScoreGO = GameObject.Find ("ScoreGO");

		Image imx = ImageGO.GetComponent<Image> ();
		
		imx.sprite = RedS;

		Text textx = EasyGO.GetComponent<Text> ();    // hiện BESTSCORE.
		
		if (PlayerPrefs.GetInt (HIGHSCORE, 9999) < 9999) {
			textx.text = "BEST SCORE: " + PlayerPrefs.GetInt (HIGHSCORE).ToString ();
		} else {
			textx.text = "BEST SCORE: ---";
		}
		
		textx = ScoreGO.GetComponent<Text> ();    // hiện thông tin thắng hay thua.
		textx.text = "";
		    // đóng bỏ ScoreGO khi mới vào trận.
		
		Au = GetComponents<AudioSource> ();  // mảng chứa các âm thanh.
		
		// sắp xếp các button đen.
		GameObject btb6 = GameObject.Find("Button6");
		Image imb6 = btb6.GetComponent<Image>();
		imb6.sprite = BlackS;
		
		int crNumberbtb9 = Random.Range(9, 13);
		GameObject btb9 = GameObject.Find ("Button" + crNumberbtb9.ToString());
		Image imb9 = btb9.GetComponent<Image> ();
		imb9.sprite = BlackS;
		
		int crNumberbtb13 = Random.Range(13, 17);
		GameObject btb13 = GameObject.Find ("Button" + crNumberbtb13.ToString());
		Image imb13 = btb13.GetComponent<Image> ();
		imb13.sprite = BlackS;
		
		// cập nhật mảng, để biết phần tử vị trí.
		// kiểm tra BaiChon = 0 nếu random, ngược lại là số của bài nhạc người dùng chọn trong mảng.
		if (PlayerPrefs.GetInt ("BaiChon") == 0) { 
			SoBaiUnlock = 0; // chứa số các bài mới unlock.
			for (int i = 1; i < 20; i++) {
				if (PlayerPrefs.GetInt ("Buy" + i.ToString ()) == 1) { // kiểm tra tĩnh.
					SoBaiUnlock++; // đếm + 1 nếu chưa mua hẳn.
				}
			}
			
			// tiếp theo random.
			int crNumberbtc = Random.Range (1,SoBaiUnlock+1); // random thứ tự của bài nhạc.
			int dembtc = 0; // mảng đếm thứ tự của bài nhạc.
			for (int i = 1; i < 20; i++) {
				if (PlayerPrefs.GetInt ("Buy" + i.ToString ()) == 1) { // kiểm tra tĩnh.
					dembtc++;
					if (dembtc == crNumberbtc) { // quá trình bật tắt button ở đây.
						switch (i) { // i là lần lặp bên ngoài.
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
		} else if (PlayerPrefs.GetInt ("BaiChon") == 1) {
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
		}// cập nhật bài hát đã chọn dựa vào khoá BaiChon vừa được người dùng chọn trong program.
		
		// nếu người dùng không chọn random (số 1,2,3,4 hay 5), thì sẽ sử dụng BaiChon để update mảng bài hát đã chọn.
		
		// khởi tạo mảng MotHai, cho biết dãy button tiếp sẽ là 1 hay 2.
		Init (BaiDuocChon);
		
		// khởi tạo các âm thanh từ mảng AudioSource.
		ClickS = Au [0]; // âm thanh to click.
		FinishS = Au [1]; // âm thanh tổng kết hoan thanh.
		FailS = Au [2];
		HSS = Au [3]; // âm thanh hightscore.
	} // end Start.

	void Awake() { // load sound trước có thể thay đổi tần số.
		// sử dụng file sound độ dài 300 ms.
		// mỗi phím nhạc có 2 tần số: 1 là sound, 2 là đặt cho biến global để chứa lại id của sound, lần vào lúc sau sẽ nhanh.
		
		s = new int[63];	// chứa id của sound.
		p = new int[63];    // chứa id của instance sound từ sound.
		
		string pno = "s";
		if (PlayerPrefs.GetInt ("Piano") == 0) {
			pno = "g";
		}
		
		if (PlayerPrefs.GetInt ("DaLoadSound") == 0 || !DaMakePool) { // lần đầu load sound.
			AndroidNativeAudio.makePool (16); // pool 16 sound khác nhau được play liên tục (3 đuôi nhạc).
			DaMakePool = true;
			
			for (var i = 0; i < 61; i++) {
				s [i] = AndroidNativeAudio.load (pno + (i + 1).ToString () + ".wav", false, null);     
				PlayerPrefs.SetInt ("InitSound" + i.ToString (), s [i]);
			}
			PlayerPrefs.SetInt ("DaLoadSound", 1);
		} else { // không phải lần đầu vào game.
			for (int i = 0; i < 61; i++) {
				s [i] = PlayerPrefs.GetInt ("InitSound" + i.ToString ());
			}
		}
		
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
		if (DoDaiMin > Bai8.Length) {
			DoDaiMin = Bai8.Length;
		}
		if (DoDaiMin > Bai9.Length) {
			DoDaiMin = Bai9.Length;
		}
		if (DoDaiMin > Bai10.Length) {
			DoDaiMin = Bai10.Length;
		}
		if (DoDaiMin > Bai11.Length) {
			DoDaiMin = Bai11.Length;
		}
		if (DoDaiMin > Bai12.Length) {
			DoDaiMin = Bai12.Length;
		}
		if (DoDaiMin > Bai13.Length) {
			DoDaiMin = Bai13.Length;
		}
		if (Bai14.Length > 0 && DoDaiMin > Bai14.Length) {
			DoDaiMin = Bai14.Length;
		}
		if (Bai15.Length > 0 && DoDaiMin > Bai15.Length) {
			DoDaiMin = Bai15.Length;
		}
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// login google play games nếu đang login trước đó rồi.
		if (PlayerPrefs.GetInt ("PlayGame") == 1 && PlayerPrefs.GetInt ("DaLogin") == 0) {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}});
		}
		
		PlayerPrefs.SetInt ("SoLanPlayNew", PlayerPrefs.GetInt ("SoLanPlayNew")+1);
	}
	
	void Init(string[] bdc) { // khoi tao mảng MotHai.
		
		DoDaiBai = bdc.Length;
		
		MotHai = new int [DoDaiBai]; // mảng chứa trong này sẽ là 1 hoac 2, cho biết khung tiếp theo sẽ là 1 hay 2 viên gạch.
		// 0 chưa dùng đến.
		// ngược lại : 1 nếu q,u,p là 1.
		// 2 nếu q,u,p là 2.
		
		// 15 / 06 / 2015 : thêm condition mode easy.
		// mode medium , sẽ y như trên, mode medium chia 1 và 2 bằng nhau.
		// mode easy, chỉ có đúng 1 mình.
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			for (int i=0; i<DoDaiBai; i++) {
				if (bdc [i].Length < 2) {
					MotHai [i] = 1;  // nếu tổ hợp đó không có kí tự 2 xuất hiện, thì bằng 1.
				} else {
					MotHai [i] = 2;
				}
			}    // duyệt tất cả tổ hợp.
			
			MotHai[0] = 1;
			MotHai[1] = 1;
			MotHai[2] = 1;
			MotHai[3] = 1;  // định nghĩa xíu lúc trước 5 lần đầu tiên là 1.
		} else {
			for (int i=0; i<DoDaiBai; i++) {
				MotHai [i] = 1;
			} // 1.
		}
	}
	
	public void Button5Click() {
		
		if (BienChay == 0) { // lần nhấn đầu tiên.
			BatDau = true;
			CanGuide.enabled = false;
			BatDauDem = Time.time;
			
		} // bắt đầu chạy, bắt đầu tính giờ.
		
		if (BatDau && !KetThuc) {
			gox = GameObject.Find ("Button5");
			imx = gox.GetComponent<Image> ();
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt5 = true;
				
				// kiểm tra có bị chuyển màu không.
				int DemKt = 1;
				if (Kt6) {
					DemKt += 1;
				}
				if (Kt7) {
					DemKt += 1;
				}
				if (Kt8) {
					DemKt += 1;
				}
				if (DemKt == MotHai[BienChay]) {
					// chuyển màu.
					KTChuyenMau = true;
					// đặt trể chuyển màu 0.05s
					TGChuyenMau = Time.time;
					// tắt điều kiện hai phím trễ.
					KTPhim1 = false;
				} else {
					// mở điều kiện cho 0.2s chưa đủ màu.
					KTPhim1 = true;
					// đặt thời gian mốc.
					TGPhim1 = Time.time;
					// cap nhat thoi gian de tinh diem chinh xac.
					BatDauDem += 0.05f;
				}
			} else { // kết thúc.
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button5";
				PlayFail();
				KTBlink = true;
				FailS.Play ();
			}
		}
	}
	
	public void Button6Click() {
		
		if (BienChay == 0) { // lần nhấn đầu tiên.
			BatDau = true;
			CanGuide.enabled = false;
			BatDauDem = Time.time;
			
		} // bắt đầu chạy, bắt đầu tính giờ.
		
		if (BatDau && !KetThuc) {
			gox = GameObject.Find ("Button6");
			imx = gox.GetComponent<Image> ();
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt6 = true;
				
				// kiểm tra có bị chuyển màu không.
				int DemKt = 1;
				if (Kt5) {
					DemKt += 1;
				}
				if (Kt7) {
					DemKt += 1;
				}
				if (Kt8) {
					DemKt += 1;
				}
				if (DemKt == MotHai[BienChay]) {
					// chuyển màu.
					KTChuyenMau = true;
					// đặt trể chuyển màu 0.05s
					TGChuyenMau = Time.time;
					// tắt điều kiện hai phím trễ.
					KTPhim1 = false;
				} else {
					// mở điều kiện cho 0.2s chưa đủ màu.
					KTPhim1 = true;
					// đặt thời gian mốc.
					TGPhim1 = Time.time;
					// cap nhat thoi gian de tinh diem chinh xac.
					BatDauDem += 0.05f;
				}
			} else { // kết thúc.
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button6";
				PlayFail();
				KTBlink = true;
				FailS.Play();
			}
		}
	}
	
	public void Button7Click() {
		
		if (BienChay == 0) { // lần nhấn đầu tiên.
			BatDau = true;
			CanGuide.enabled = false;
			BatDauDem = Time.time;
			
		} // bắt đầu chạy, bắt đầu tính giờ.
		
		if (BatDau && !KetThuc) {
			gox = GameObject.Find ("Button7");
			imx = gox.GetComponent<Image> ();
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt7 = true;
				
				// kiểm tra có bị chuyển màu không.
				int DemKt = 1;
				if (Kt6) {
					DemKt += 1;
				}
				if (Kt5) {
					DemKt += 1;
				}
				if (Kt8) {
					DemKt += 1;
				}
				if (DemKt == MotHai[BienChay]) {
					// chuyển màu.
					KTChuyenMau = true;
					// đặt trể chuyển màu 0.05s
					TGChuyenMau = Time.time;
					// tắt điều kiện hai phím trễ.
					KTPhim1 = false;
				} else {
					// mở điều kiện cho 0.2s chưa đủ màu.
					KTPhim1 = true;
					// đặt thời gian mốc.
					TGPhim1 = Time.time;
					
					// cap nhat thoi gian de tinh diem chinh xac.
					BatDauDem += 0.05f;
				}
			} else { // kết thúc.
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button7";
				KTBlink = true;
				PlayFail();
				FailS.Play();
			}
		}
	}
	
	public void Button8Click() {
		
		if (BienChay == 0) { // lần nhấn đầu tiên.
			BatDau = true;
			CanGuide.enabled = false;
			BatDauDem = Time.time;
			
		} // bắt đầu chạy, bắt đầu tính giờ.
		
		if (BatDau && !KetThuc) {
			gox = GameObject.Find ("Button8");
			imx = gox.GetComponent<Image> ();
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt8 = true;
				
				// kiểm tra có bị chuyển màu không.
				int DemKt = 1;
				if (Kt6) {
					DemKt += 1;
				}
				if (Kt7) {
					DemKt += 1;
				}
				if (Kt5) {
					DemKt += 1;
				}
				if (DemKt == MotHai[BienChay]) {
					// chuyển màu.
					KTChuyenMau = true;
					// đặt trể chuyển màu 0.05s
					TGChuyenMau = Time.time;
					// tắt điều kiện hai phím trễ.
					KTPhim1 = false;
				} else {
					// mở điều kiện cho 0.2s chưa đủ màu.
					KTPhim1 = true;
					// đặt thời gian mốc.
					TGPhim1 = Time.time;
					// cap nhat thoi gian de tinh diem chinh xac.
					BatDauDem += 0.05f;
				}
			} else { // kết thúc.
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button8";
				KTBlink = true;
				PlayFail();
				KetThuc = true;
				FailS.Play();
			}
		}
	}
	
	void ChuyenMau() {
		
		// phat acm thanh dua vao string BaiDuocChon[BienChay].
		for(int i=0; i<BaiDuocChon[BienChay].Length; i++) {
			char crCharacter = BaiDuocChon[BienChay][i];
			PlayPiano(crCharacter);	// di chuyen ham nay len truoc Panolist se dung de nghe song truoc.
		}
		
		// reset 4 bien global ve sau.
		Kt5 = false;
		Kt6 = false;
		Kt7 = false;
		Kt8 = false;
		BienChay += 1;
		
		for (int i = 1; i <= 12; i++) {
			bti = GameObject.Find ("Button" + i.ToString ());
			imi = bti.GetComponent<Image> ();
			btj = GameObject.Find ("Button" + (i + 4).ToString ());
			imj = btj.GetComponent<Image> ();
			
			imi.sprite = imj.sprite;
		}
		
		// có kiểm tra để chuyển gạch trắng theo tổ hợp ngẫu nhiên.
		if (BienChay < DoDaiBai - 2) {
			if (MotHai [BienChay + 2] == 2) { // nếu tổ hợp + 2 là 2.
				GameObject gb13 = GameObject.Find ("Button13");
				GameObject gb14 = GameObject.Find ("Button14");
				GameObject gb15 = GameObject.Find ("Button15");
				GameObject gb16 = GameObject.Find ("Button16");
				
				Image ib13 = gb13.GetComponent<Image> ();
				Image ib14 = gb14.GetComponent<Image> ();
				Image ib15 = gb15.GetComponent<Image> ();
				Image ib16 = gb16.GetComponent<Image> ();
				
				int crNumberrd = Random.Range (0, 3);
				if (crNumberrd == 0) {
					ib13.sprite = BlackS; // màu cho 13 vì bị trùng với 9.
					ib14.sprite = WhiteS;
					ib15.sprite = BlackS;
					ib16.sprite = WhiteS;
				} else if (crNumberrd == 1) {
					ib13.sprite = BlackS;
					ib14.sprite = WhiteS;
					ib15.sprite = WhiteS;
					ib16.sprite = BlackS;
				} else if (crNumberrd == 2) {
					ib13.sprite = WhiteS; // hai màu.
					ib14.sprite = BlackS;
					ib15.sprite = WhiteS;
					ib16.sprite = BlackS;
				}
			} else { // một màu đen.
				int crNumber = Random.Range (13, 17);
				GameObject bt14 = GameObject.Find ("Button" + crNumber.ToString ());
				Image im14 = bt14.GetComponent<Image> ();
				im14.sprite = BlackS;
				for (int i = 13; i < 17; i++) {
					if (i != crNumber) {
						GameObject bt15 = GameObject.Find ("Button" + i.ToString ());
						Image im15 = bt15.GetComponent<Image> ();
						im15.sprite = WhiteS;
					}
				}
			}
		} else if (BienChay == DoDaiBai-2) {
			GameObject bt = GameObject.Find("Button13");
			Image im = bt.GetComponent<Image>();
			im.sprite = TranS;
			bt = GameObject.Find("Button14");
			im = bt.GetComponent<Image>();
			im.sprite = TranS;
			bt = GameObject.Find("Button15");
			im = bt.GetComponent<Image>();
			im.sprite = TranS;
			bt = GameObject.Find("Button16");
			im = bt.GetComponent<Image>();
			im.sprite = TranS;
		} else if (BienChay == DoDaiBai-1) {
			GameObject bt = GameObject.Find("Button9");
			Image im = bt.GetComponent<Image>();
			im.sprite = TranS;
			bt = GameObject.Find("Button10");
			im = bt.GetComponent<Image>();
			im.sprite = TranS;
			bt = GameObject.Find("Button11");
			im = bt.GetComponent<Image>();
			im.sprite = TranS;
			bt = GameObject.Find("Button12");
			im = bt.GetComponent<Image>();
			im.sprite = TranS;
		} else if (BienChay == DoDaiBai) {
			GameObject bt = GameObject.Find("Button5");
			Image im = bt.GetComponent<Image>();
			im.sprite = TranS; // biến thành trong suốt.
			bt = GameObject.Find("Button6");
			im = bt.GetComponent<Image>();
			im.sprite = TranS; // biến thành trong suốt.
			bt = GameObject.Find("Button7");
			im = bt.GetComponent<Image>();
			im.sprite = TranS; // biến thành trong suốt.
			bt = GameObject.Find("Button8");
			im = bt.GetComponent<Image>();
			im.sprite = TranS; // biến thành trong suốt.
			
			KetThuc = true;
			BDDemBlink = Time.time;
			
			if (PlayerPrefs.GetInt (HIGHSCORE, 9999) > CrScore) { // kiểm tra mặc định là medium.
				PlayerPrefs.SetInt (HIGHSCORE, CrScore); // lưu kỷ lục - kiểm tra có kỷ lục thì kỷ lục bằng với điểm mới - lưu vào pref.
				KTHighScore = true;
				textnewbest = EasyGO.GetComponent<Text> ();
				textnewbest.text = "NEW BEST SCORE";
				HSS.Play ();
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite = GreenS;
				Text textd = ScoreGO.GetComponent<Text> ();
				textd.text = CrScore.ToString ();
			} else { // không có kỉ lục.
				FinishS.Play ();
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite = GreenS;
				Text textx = EasyGO.GetComponent<Text> ();
				textx.text = "BEST SCORE: " + PlayerPrefs.GetInt (HIGHSCORE).ToString ();
				textx = ScoreGO.GetComponent<Text> ();
				textx.text = CrScore.ToString ();
			}
		}
	}
	
	void PlayFail() {  // phat am thanh cua play.
		// hiện điểm số.
		Text tx = ScoreGO.GetComponent<Text> ();
		tx.text = (100 * BienChay / DoDaiBai).ToString () + "%";
		p [10] = AndroidNativeAudio.play (s [10], 1.0f, -1.0f, 1, 0, 1.0f);
		p [20] = AndroidNativeAudio.play (s [20], 1.0f, -1.0f, 1, 0, 1.0f);
		p [30] = AndroidNativeAudio.play (s [30], 1.0f, -1.0f, 1, 0, 1.0f);
	}
	
	void BlinkB(string BtBl, Sprite Colo) {// nhấp nháy.
		bti = GameObject.Find (BtBl);
		imi = bti.GetComponent<Image> ();
		if ((int)(Time.time * 10) % 2 == 1) {
			imi.sprite = RedS;
		} else {
			imi.sprite = Colo;
		}
	}
	
	void Update () {
		// bắt nút pause để pause game: Esc - menu.
		if (Input.GetKeyDown (KeyCode.Escape)) { // nhấn esc thì pause game.
			ClickS.Play ();
			if (CanQuit.enabled == false) {
				CanQuit.enabled = true;
				Time.timeScale = 0;
			} else {
				CanQuit.enabled = false;
				Time.timeScale = 1;
			}
		}
		
		// update diamonds.
		if (KetThuc && KTKetThuc == false) {
			KTKetThuc = true;
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + CrScore);
			TextDM.text = PlayerPrefs.GetInt ("Diamonds").ToString ();
		}
		
		// tính điểm và kết thúc.
		if (BatDau && !KetThuc) {
			TongTG = Time.time - BatDauDem;  // sai số chỉ là quà trình chạy như vậy nên sẽ rất nhỏ.
			CS = (TongTG / DoDaiBai) * 1000f / (1f + 0.1f * ((float) DoDaiBai / DoDaiMin));
		} // về lý thuyết mỗi tổ hợp phím là 100 điểm.
		
		// chuyển màu.
		if (KTChuyenMau && Time.time - TGChuyenMau > 0.05f) {
			ChuyenMau();
			KTChuyenMau = false;
		}
		
		// hiện gameover.
		if (KetThuc && PlayerPrefs.GetInt ("DaNoAds") == 0) {
			if (Time.time - BDDemBlink > 0.8f && Time.time - BDDemBlink < 1f) {
				if (!kthiencanwait) {
					CanWait.enabled = true;
					kthiencanwait = true;
				}
			} // mở canvas chờ quảng cáo.
			
			if (Time.time - BDDemBlink > 1.5f) {
				if (kthiencanwait) {
					CanWait.enabled = false;
					kthiencanwait = false;
				}
			}// đóng canvas chờ quảng cáo.
			
			if (Time.time - BDDemBlink > 1.3f && kthienqc==false) {
				AdmobVNTIS_Interstitial._showInterstitialImmediately ();
				kthienqc = true;
			}
		}
		
		// nhay sang man hinh gameover.
		if (KTBlink) {
			BlinkB(ButtonBiBlink, MauBiBlink);
			if (Time.time - BDDemBlink > tgblink) {
				CanGO.enabled = true; // chuyển sang canvas gọi gameover.
				CanPlay.enabled = false;
				CanNen.enabled = false;
			}
		}
		
		// chữ highscore nháy lên.
		if (KTHighScore) {
			textnewbest.color = new Color (textnewbest.color.r, textnewbest.color.g, textnewbest.color.b, Mathf.Sin (Time.time * 40f));
		}
		if (KetThuc && KTBlink == false && Time.time - BDDemBlink > tgblink) {
			CanGO.enabled = true;
			CanPlay.enabled = false;
			CanNen.enabled = false;
		}
		
		// bắt do phím bị bỏ qua trong khoảng thời gian 0.1s.
		if (KTPhim1 && Time.time - TGPhim1 > TGGiuaHaiPhim) {
			for (int i = 5; i < 9; i++) {
				gox = GameObject.Find ("Button" + i.ToString ());
				imx = gox.GetComponent<Image> ();
				if (imx.sprite == BlackS) {
					KTPhim1 = false;
					ButtonBiBlink = "Button" + i.ToString ();
					MauBiBlink = BlackS;
					BDDemBlink = Time.time;
					KTBlink = true;
					PlayFail();
					KetThuc = true;
					FailS.Play ();
				}
			}
		}
		
		// làm tròn điểm.
		CrScore = (int) CS;
	}

	void PlayPiano(char C) {				// ham phat am thanh.
		switch (C) {
		case '1':
			p [0] = AndroidNativeAudio.play (s [0], 1.0f, -1.0f, 1, 0, 1.0f);     // sử dụng native trong case mời dùng tần số bên trong.
			break;
		case '!':
			p [1] = AndroidNativeAudio.play (s [1], 1.0f, -1.0f, 1, 0, 1.0f);     // sử dụng play để kích hoạt sound 0.
			break;
		case '2':
			p [2] = AndroidNativeAudio.play (s [2], 1.0f, -1.0f, 1, 0, 1.0f);     // mốc play, nến cần phải tắt stop để phát hành name sound mới.
			break;
		case '@':
			p [3] = AndroidNativeAudio.play (s [3], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '3':
			p [4] = AndroidNativeAudio.play (s [4], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '4':
			p [5] = AndroidNativeAudio.play (s [5], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '$':
			p [6] = AndroidNativeAudio.play (s [6], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '5':
			p [7] = AndroidNativeAudio.play (s [7], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '%':
			p [8] = AndroidNativeAudio.play (s [8], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '6':
			p [9] = AndroidNativeAudio.play (s [9], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '^':
			p [10] = AndroidNativeAudio.play (s [10], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '7':
			p [11] = AndroidNativeAudio.play (s [11], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '8':
			p [12] = AndroidNativeAudio.play (s [12], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '*':
			p [13] = AndroidNativeAudio.play (s [13], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '9':
			p [14] = AndroidNativeAudio.play (s [14], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '(':
			p [15] = AndroidNativeAudio.play (s [15], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '0':
			p [16] = AndroidNativeAudio.play (s [16], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'q':
			p [17] = AndroidNativeAudio.play (s [17], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'Q':
			p [18] = AndroidNativeAudio.play (s [18], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'w':
			p [19] = AndroidNativeAudio.play (s [19], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'W':
			p [20] = AndroidNativeAudio.play (s [20], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'e':
			p [21] = AndroidNativeAudio.play (s [21], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'E':
			p [22] = AndroidNativeAudio.play (s [22], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'r':
			p [23] = AndroidNativeAudio.play (s [23], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 't':
			p [24] = AndroidNativeAudio.play (s [24], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'T':
			p [25] = AndroidNativeAudio.play (s [25], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'y':
			p [26] = AndroidNativeAudio.play (s [26], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'Y':
			p [27] = AndroidNativeAudio.play (s [27], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'u':
			p [28] = AndroidNativeAudio.play (s [28], 1.0f, -1.0f, 1, 0, 1.0f); 
			break;
		case 'i':
			p [29] = AndroidNativeAudio.play (s [29], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'I':
			p [30] = AndroidNativeAudio.play (s [30], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'o':
			p [31] = AndroidNativeAudio.play (s [31], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'O':
			p [32] = AndroidNativeAudio.play (s [32], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'p':
			p [33] = AndroidNativeAudio.play (s [33], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'P':
			p [34] = AndroidNativeAudio.play (s [34], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'a':
			p [35] = AndroidNativeAudio.play (s [35], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 's':
			p [36] = AndroidNativeAudio.play (s [36], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'S':
			p [37] = AndroidNativeAudio.play (s [37], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'd':
			p [38] = AndroidNativeAudio.play (s [38], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'D':
			p [39] = AndroidNativeAudio.play (s [39], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'f':
			p [40] = AndroidNativeAudio.play (s [40], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'g':
			p [41] = AndroidNativeAudio.play (s [41], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'G':
			p [42] = AndroidNativeAudio.play (s [42], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'h':
			p [43] = AndroidNativeAudio.play (s [43], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'H':
			p [44] = AndroidNativeAudio.play (s [44], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'j':
			p [45] = AndroidNativeAudio.play (s [45], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'J':
			p [46] = AndroidNativeAudio.play (s [46], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'k':
			p [47] = AndroidNativeAudio.play (s [47], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'l':
			p [48] = AndroidNativeAudio.play (s [48], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'L':
			p [49] = AndroidNativeAudio.play (s [49], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'z':
			p [50] = AndroidNativeAudio.play (s [50], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'Z':
			p [51] = AndroidNativeAudio.play (s [51], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'x':
			p [52] = AndroidNativeAudio.play (s [52], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'c':
			p [53] = AndroidNativeAudio.play (s [53], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'C':
			p [54] = AndroidNativeAudio.play (s [54], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'v':
			p [55] = AndroidNativeAudio.play (s [55], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'V':
			p [56] = AndroidNativeAudio.play (s [56], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'b':
			p [57] = AndroidNativeAudio.play (s [57], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'B':
			p [58] = AndroidNativeAudio.play (s [58], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'n':
			p [59] = AndroidNativeAudio.play (s [59], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'm':
			p [60] = AndroidNativeAudio.play (s [60], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case 'M':
			p [61] = AndroidNativeAudio.play (s [61], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		case '?':
			p [62] = AndroidNativeAudio.play (s [62], 1.0f, -1.0f, 1, 0, 1.0f);
			break;
		}
	}
	
	public void ResumeClick() {
		ClickS.Play ();
		Time.timeScale = 1;
		CanQuit.enabled = false;
	}
	
	public void MoreGameClick() {
		ClickS.Play ();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
	}
	
	public void HomeClick() {
		for (int i=0; i<61; i++) {
			AndroidNativeAudio.unload(s[i]);
		}
		
		AndroidNativeAudio.releasePool ();
		PlayerPrefs.SetInt ("DaLoadSound", 0);
		Time.timeScale = 1;
		SceneManager.LoadScene ("Menu");
	}
	
	public void RePlayClick() {
		ClickS.Play ();
		Time.timeScale = 1;
		SceneManager.LoadScene ("Play2");
	}
	
	public void QuitClick() {
		Application.Quit();
	}
	
	IEnumerator ShareAndroidText() {
		yield return new WaitForEndOfFrame();
		
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject); // tiêu đề.
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body); // chữ ghi thêm.
		
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject> ("createChooser", intentObject, "Share Via");  // don't bước này là hiện ra mấy kiểu send mail, sms...
		currentActivity.Call ("startActivity", jChooser);
	} // chia sẻ qua android.
	
}
