/*
 * Event data carrying one integer code, which is fixed at construction and read back through
 * CountryCode().
 */
using System;
using System.Windows.Forms;

namespace BRALAVIK
{
	public class CultureArgs : System.EventArgs
	{

		int intCountrycode; 

		public CultureArgs(int n)
			: base()
		{

			intCountrycode = n;

		}

		/// <summary>
		/// Leaves the code at 0.
		/// </summary>
		public CultureArgs()
			: base()
		{

		}

		public int CountryCode()
		{
			return this.intCountrycode;
		}


	}

}
