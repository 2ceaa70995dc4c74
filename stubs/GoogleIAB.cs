// Stand-in for Google Play billing, not rebuilt: it keeps and prints each product asked for and
// always answers unpaid, so nothing is ever bought.
using System;
using System.Collections.Generic;

public static class GoogleIAB
{
	public static readonly List<string> askedSkus = new List<string>();

	public static void purchaseProduct(string sku)
	{
		askedSkus.Add(sku);
		Console.WriteLine("GoogleIAB: purchaseProduct " + sku + ": unpaid, nothing bought");
	}
}
