using Talrelor.ACQUITY;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// A small wrapper around CoreBSMInterface.
	/// </summary>
	public class BSMInterface : CoreBSMInterface
	{
		/// <summary>
		/// Creates the interface with a default IP address.
		/// </summary>
		public BSMInterface()
			:
			this("192.168.0.1")
		{
		}

		/// <summary>
		/// Creates the interface with the given IP address.
		/// </summary>
		/// <param name="ipaddress">the address of the instrument.</param>
		public BSMInterface(string ipaddress)
			:
			base(ipaddress)
		{
		}


	}
}
