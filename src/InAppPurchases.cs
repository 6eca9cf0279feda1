using UnityEngine;

public class InAppPurchases : MonoBehaviour {

	// Use this for initialization
	void Start (){

		// Trying to Initialize Billing
		
		// if all goes well OnBillerReady will fire
		Unibiller.onPurchaseComplete+=onPurchase;
		// Handlers are attached before Initialise so events raised during initialisation are not
		// missed.
		Unibiller.onTransactionsRestored+=RestoreTransaction;
		Unibiller.Initialise();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	
	public void InitiateInApp(int ii){
		print ("Clicked for In App index:" + ii);
		// buy one of our items
		Unibiller.onBillerReady+=(UnibillState state) => {			
		if(state == UnibillState.SUCCESS) { 
			// ii must be a valid index into AllPurchasableItems; the purchase only starts once
			// billing reports SUCCESS.
			Unibiller.initiatePurchase(Unibiller.AllPurchasableItems[ii]);
				}
				
		};
		Unibiller.Initialise();
		
		
		
		
		
	}

	void onPurchase(PurchasableItem pii)
	{
		// Any other item id leaves the saved flags unchanged.
		switch(pii.Id){
		//'Remove Ads' bought.
		case "BidReadyRemoveAdsIAP":
			PlayerPrefs.SetInt("isAds",100);
			PlayerPrefs.Save();
			break;
			//Full Version bought.
		case "BidReadyFullVersionIAP":
			// The full version also removes ads.
			PlayerPrefs.SetInt("isAds",100);
			PlayerPrefs.Save();
			PlayerPrefs.SetInt("isFull",100);
			PlayerPrefs.Save();
			break;
		}
	}


	//Restore Transactions.
	public void InitializaRestore()
	{
		Unibiller.restoreTransactions();
	}

	void RestoreTransaction(bool bl)
	{
	}
}
