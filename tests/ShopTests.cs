using UnityEngine;
using Unibill.Impl;
using Xunit;

public class ShopTests
{
    // The handlers that a click adds to the biller stay for the process, so one test takes the
    // purchases in an order where each check has a single cause.
    [Fact]
    public void NothingIsBoughtUnpaidAndAPaidItemIsDeliveredBoughtOrRestored()
    {
        PlayerPrefs.SetInt("isAds", 0);
        PlayerPrefs.SetInt("isFull", 0);
        Play.Load("shop");
        Play.Click("Full Version");
        Play.Click("Restore");
        Assert.Equal(0, PlayerPrefs.GetInt("isAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("isFull"));

        PaidItems.Mark("BidReadyRemoveAdsIAP");
        Play.Click("Buy");
        Assert.Equal(100, PlayerPrefs.GetInt("isAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("isFull"));

        PaidItems.Mark("BidReadyFullVersionIAP");
        Play.Click("Full Version");
        Assert.Equal(100, PlayerPrefs.GetInt("isFull"));

        PlayerPrefs.SetInt("isAds", 0);
        PlayerPrefs.SetInt("isFull", 0);
        Play.Click("Restore");
        Assert.Equal(100, PlayerPrefs.GetInt("isAds"));
        Assert.Equal(100, PlayerPrefs.GetInt("isFull"));
    }
}
