using System.Collections.Generic;

/// <summary>
/// The shop's gem packs in index order.
/// </summary>
public class CurrencyDatas
{
	public static List<CurrencyData> gemist = new List<CurrencyData>
	{
		new CurrencyData { price = 6f },
		new CurrencyData { price = 12f },
		new CurrencyData { price = 30f },
		new CurrencyData { price = 68f },
		new CurrencyData { price = 128f },
		new CurrencyData { price = 328f },
		new CurrencyData { price = 648f }
	};
}
