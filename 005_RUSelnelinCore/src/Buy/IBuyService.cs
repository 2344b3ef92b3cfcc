using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Buy {

	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.selnelin.core.buy']/interface[@name='BuyService']"
	[Register ("ru/selnelin/core/buy/BuyService", "", "RU.Selnelin.Core.Buy.IBuyServiceInvoker")]
	public partial interface IBuyService : IJavaObject, IDisposable {
	}
}
