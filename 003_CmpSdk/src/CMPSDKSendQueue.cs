using Newtonsoft.Json.Linq;
using System;

namespace SolviTro{
	public partial class CMPSDK
	{
		// a new item goes to the end of the queue and the queue is processed right away
		internal void addItemToSendQueue(JArray purposesArray){
			// Same as calling the two-argument overload with the flag set to false.
			addItemToSendQueue (purposesArray, false);
		}
	}
}
