/*
 * Drives the shop panel: upgrade buttons spend jars on one of three levels kept in PersistentData,
 * description buttons fill both text fields, and purchase buttons start an in-app purchase. Prices
 * follow level × 3 + 3 and are cached in fields, then recomputed after each successful upgrade.
 * Finished purchases come back through the listener registered in Awake, which credits jars for
 * the matching product id.
 */
using UnityEngine;
using UnityEngine.UI;
using LormeVel.FLE;

public class shopUIController : MonoBehaviour {

	AudioSource clip;
	int tgtLvlCost;
	int invLvlCost;
	int pntLvlCost;
	string purchase;
	Text text1;
	Text text2;

	GameObject shopMenu;


	void Awake(){
		UM_InAppPurchaseManager.instance.addEventListener( "on_purchase_flow_finished", OnPurchaseFinished );
	}

	// Use this for initialization
	void Start () {
		shopMenu = GameObject.Find("ShopMenu");
		text1 = GameObject.Find("Text1").GetComponent<Text>();
		text2 = GameObject.Find("Text2").GetComponent<Text>();
		clip = shopMenu.GetComponent<AudioSource>();
		tgtLvlCost = (PersistentData.instance.tgtLvl * 3) + 3;
		invLvlCost = (PersistentData.instance.invLvl * 3) + 3;
		pntLvlCost = (PersistentData.instance.pntLvl * 3) + 3;
	}

	void UpdateCost(){
		tgtLvlCost = (PersistentData.instance.tgtLvl * 3) + 3;
		invLvlCost = (PersistentData.instance.invLvl * 3) + 3;
		pntLvlCost = (PersistentData.instance.pntLvl * 3) + 3;
	}
	
	/// <summary>
	/// Spends only when the jar count covers the cached price: 10 jars at tgtLvl 1 pay 6, leaving 4
	/// jars, level 2 and a new price of 9. Nothing changes when jars are short, though the click
	/// sound still plays.
	/// </summary>
	public void UpgradeTgt(){
		clip.Play ();
		if(PersistentData.instance.pJarCount >= tgtLvlCost){
			PersistentData.instance.pJarCount-= tgtLvlCost;
			PersistentData.instance.tgtLvl++;
			PersistentData.instance.SaveGameData();
			UpdateCost();
		}
	}
	
	public void UpgradeInv(){
		clip.Play ();
		if(PersistentData.instance.pJarCount >= invLvlCost){
			PersistentData.instance.pJarCount-= invLvlCost;
			PersistentData.instance.invLvl++;
			PersistentData.instance.SaveGameData();
			UpdateCost();
		}
	}
	
	public void UpgradePnt(){
		clip.Play ();
		if(PersistentData.instance.pJarCount >= pntLvlCost){
			PersistentData.instance.pJarCount-= pntLvlCost;
			PersistentData.instance.pntLvl++;
			PersistentData.instance.SaveGameData();
			UpdateCost();
		}
	}

	public void UpgradePntDesc(){
		clip.Play();
		text1.text = text2.text = "The points multiplier starts at X2, and each upgrade increases the multiplier by one, which helps you earn points faster!";
	}

	public void UpgradeTgtDesc(){
		clip.Play();
		text1.text = text2.text = "The super targets won't cause your bonus multiplier to roll back! Start at 5, and each upgrade creates one more super target!";
	}

	public void UpgradeInvDesc(){
		clip.Play();
		text1.text = text2.text = "The invincibility lasts for only 10 seconds at first, but increase that time by one second with each upgrade!";
	}


	/// <summary>
	/// Failed results are ignored; on success the product id is stored and handed to
	/// ContinuePurchase.
	/// </summary>
	void OnPurchaseFinished( CEvent e) {
		UM_PurchaseResult res = e.data as UM_PurchaseResult;
		if(res.isSuccess) {
			purchase = res.product.id;
			ContinuePurchase();
		} 

	}

	/// <summary>
	/// The three known ids add 18, 60 or 105 jars and set showAds to true, and purchase is then
	/// reset to the string "null"; any other id changes nothing.
	/// </summary>
	void ContinuePurchase(){
		if(purchase == "6_jars"){
			PersistentData.instance.pJarCount+=18;
			PersistentData.instance.showAds = true;
			purchase = "null";
			
		}
		
		if(purchase == "20_jars"){
			PersistentData.instance.pJarCount+=60;
			PersistentData.instance.showAds = true;
			purchase = "null";
			
		}
		
		if(purchase == "35_jars"){
			PersistentData.instance.pJarCount+= 105;
			PersistentData.instance.showAds = true;
			purchase = "null";
			
		}
	}
	
	public void SixJars(){
		clip.Play();
		UM_InAppPurchaseManager.instance.Purchase("6_jars");
	}

	public void TwentyJars(){
		clip.Play();
		UM_InAppPurchaseManager.instance.Purchase("20_jars");
	}

	public void ThirtyFiveJars(){
		clip.Play();
		UM_InAppPurchaseManager.instance.Purchase("35_jars");
	}
}
