// A plain stand-in for the Unibill billing plug-in, not Unibill itself: no store is reached, so
// every item is unpaid. It loads the game's inventory (Resources/unibillInventory.json) and
// delivers a purchase only for an item that a test's own call marked paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Unibill.Impl;

public enum UnibillState
{
    SUCCESS,
    CRITICAL_ERROR
}

public class PurchasableItem
{
    public string Id { get; set; }
}

public static class Unibiller
{
    public static event Action<UnibillState> onBillerReady;
    public static event Action<PurchasableItem> onPurchaseComplete;
    public static event Action<bool> onTransactionsRestored;
    public static PurchasableItem[] AllPurchasableItems { get; private set; }

    public static void Initialise()
    {
        try
        {
            string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "unibillInventory.json"));
            AllPurchasableItems = JsonSerializer.Deserialize<PurchasableItem[]>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }
        catch (Exception e) when (e is IOException || e is JsonException)
        {
            onBillerReady?.Invoke(UnibillState.CRITICAL_ERROR);
            return;
        }
        onBillerReady?.Invoke(UnibillState.SUCCESS);
    }

    /// <summary>Completes nothing unless the item was paid.</summary>
    public static void initiatePurchase(PurchasableItem item, string developerPayload = "")
    {
        if (PaidItems.Has(item.Id)) onPurchaseComplete?.Invoke(item);
    }

    public static void restoreTransactions()
    {
        foreach (PurchasableItem item in AllPurchasableItems.Where(i => PaidItems.Has(i.Id)))
            onPurchaseComplete?.Invoke(item);
        onTransactionsRestored?.Invoke(true);
    }
}

namespace Unibill.Impl
{
    /// <summary>
    /// The stand-in's own record of paid items, empty in every run: only the tests can mark one.
    /// </summary>
    public static class PaidItems
    {
        static readonly HashSet<string> ids = new HashSet<string>();

        internal static void Mark(string id) { ids.Add(id); }
        internal static bool Has(string id) { return ids.Contains(id); }
    }
}
