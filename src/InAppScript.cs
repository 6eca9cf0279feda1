using UnityEngine;
using Unibill;
using Unibill.Impl;

public class InAppScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void fStartUniBill()
    {
        // The handler is added on every call and never removed, so each later call adds another
        // purchase attempt when the biller reports ready.
        Unibiller.onBillerReady += (UnibillState unibill) =>
        {

            // make sure initialisation was successfull
            if (unibill == UnibillState.SUCCESS)
            {
                Unibiller.initiatePurchase(Unibiller.AllPurchasableItems[0], string.Empty);
            }
        };

        Unibiller.Initialise();

    }

}
