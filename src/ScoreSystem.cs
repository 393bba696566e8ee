using UnityEngine;
using UnityEngine.UI;//UIつかう

[System.Serializable]
public class ScoreSystem : MonoBehaviour {

	[System.NonSerialized]public static float score;
	

	public Text ui;

	// Use this for initialization
	public virtual void Start () 
	{
		// score is static, so it is reset when this component starts and added to through the
		// class from elsewhere.
		score = 0;//スコアを0で
		ui = GetComponent<Text>();//スコアで使うテキスト指定
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		ui.text = score.ToString();//intからstringして文章つける
		
		Text uis = GetComponent<Text>();
		// This overwrites the plain number set just above; the label is the text that ends up
		// showing.
		uis.text = "Score : " + score.ToString();//文章の設定
	
	}

	public virtual void AddScore(float addScore)//addスコアと加算
	 {
		score += addScore;
	}

	public virtual void Subtract(float subScore)//スコアを引く
	{
		score -= subScore;
	}

	public virtual void Main(){
	}
}
