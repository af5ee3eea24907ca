using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rating prompt appears only after more than six launches, unless the player has already
/// accepted it.
/// </summary>
public class califica : MonoBehaviour {
	public GameObject calificar;
	public Text texto;
	public Text bottonSi;
	public Text bottonNo;
	
	// Use this for initialization
	void Awake () {
		int cantidad=PlayerPrefs.GetInt("cantidad");//inicializa la cantidad 

							if(cantidad>6)
							{
								if(!PlayerPrefs.GetString("calificar").Equals("NO")){
		                        calificar.SetActive(true);//habilita la calificacion
								}
		                        else
		                        {
			                        calificar.SetActive(false);
		                        }
							}else
							{
								// The launch counter stops growing once it passes 6; calNo resets
								// it to 0, so the prompt can return after about seven more
								// launches.
								cantidad++;
	                            PlayerPrefs.SetInt("cantidad",(cantidad));//agrega la cantidad a la variable
							}
	}
	
	public void calSi()
	{
		calificar=GameObject.Find("Calificar");
		// The value "NO" means already rated, and it permanently suppresses the prompt.
		PlayerPrefs.SetString("calificar","NO");//guarda el valor
		calificar.SetActive(false);
		Application.OpenURL("market://details?id=com.calvitro.abeceda");
	}
	
	public void calNo()
	{
		calificar=GameObject.Find("Calificar");
		calificar.SetActive(false);
	    PlayerPrefs.SetString("calificar","Si");//guarda el valor
		PlayerPrefs.SetInt("cantidad",(0));//guarda el valor
	}
}
