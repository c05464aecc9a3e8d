/*
 * Holds one shipping-fee template row: a service type, a destination, and a starting fee and an
 * additional fee, each fee paired with a standard. Each standard is stored only as a string. The
 * int-typed StartStandard and AddStandard read and write through that string, so both views always
 * agree. Both views of a standard carry the same response field key, with the string view flagged
 * SkipOutput. The int views are excluded from XML serialization.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
	[Serializable]
	[XmlRoot(ElementName = "templateinfolist")]
	public class TemplateInfo : IMireVoResponseListFieldItem
	{
		private string serviceType;

		private string destination;

		private double startFee;

		/// <summary>
		/// Raw text behind StartStandard; it holds whatever text was set, and is parsed only when
		/// read as an int.
		/// </summary>
		private string startStandardString;

		private double addFee;

		private string addStandardString;

		[MireVoResponseField("service_type", typeof(string), false, false, "", false, false, false)]
		public string Service_type
		{
			get
			{
				return serviceType;
			}
			set
			{
				serviceType = value;
			}
		}

		[MireVoResponseField("destination", typeof(string), false, false, "", false, false, false)]
		public string Destination
		{
			get
			{
				return destination;
			}
			set
			{
				destination = value;
			}
		}

		[MireVoResponseField("start_fee", typeof(double), false, false, "", false, false, false)]
		public double Staret_fee
		{
			get
			{
				return startFee;
			}
			set
			{
				startFee = value;
			}
		}

		[MireVoResponseField("start_standard", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
		public string StartStandardString
		{
			get
			{
				return startStandardString;
			}
			set
			{
				startStandardString = value;
			}
		}

		[XmlIgnore]
		[MireVoResponseField("start_standard", typeof(int), false, false, "", false, false, false)]
		public int StartStandard
		{
			// Non-numeric, empty or null text yields 0, so "5" gives 5 but "5kg" gives 0.
			get
			{
				int result = default(int);
				if (int.TryParse(StartStandardString, out result))
				{
					return result;
				}
				return 0;
			}
			set
			{
				StartStandardString = value.ToString();
			}
		}

		[MireVoResponseField("add_fee", typeof(double), false, false, "", false, false, false)]
		public double Add_fee
		{
			get
			{
				return addFee;
			}
			set
			{
				addFee = value;
			}
		}

		[MireVoResponseField("add_standard", typeof(string), false, false, "", false, false, false, SkipOutput = true)]

		public string AddStandardString
		{
			get
			{
				return addStandardString;
			}
			set
			{
				addStandardString = value;
			}
		}

		[MireVoResponseField("add_standard", typeof(int), false, false, "", false, false, false)]
		[XmlIgnore]
		public int AddStandard
		{
			// Follows the same parse-or-zero rule as StartStandard, and writing stores the decimal
			// string, so 3 becomes "3".
			get
			{
				int result = default(int);
				if (int.TryParse(AddStandardString, out result))
				{
					return result;
				}
				return 0;
			}
			set
			{
				AddStandardString = value.ToString();
			}
		}
	}
}
