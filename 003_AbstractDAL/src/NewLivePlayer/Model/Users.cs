/*
 * A Serializable data holder with no methods. It starts with short-named auto-properties, mostly
 * strings plus several bools and two ints, and then has a second group of descriptively named
 * properties. Unset strings read as null, bools as false and ints as 0.
 */
using System;

namespace AbstractDAL.NewLivePlayer.Model
{
	[Serializable]
	public class Users
	{
		public string u
		{
			get;
			set;
		}

		public string p
		{
			get;
			set;
		}

		public string f
		{
			get;
			set;
		}

		public string a
		{
			get;
			set;
		}

		public string ui
		{
			get;
			set;
		}

		public string lui
		{
			get;
			set;
		}

		public string lid
		{
			get;
			set;
		}

		public string lod
		{
			get;
			set;
		}

		public string rd
		{
			get;
			set;
		}

		public string mn
		{
			get;
			set;
		}

		public string mb
		{
			get;
			set;
		}

		public string ut
		{
			get;
			set;
		}

		public string mi
		{
			get;
			set;
		}

		public string un
		{
			get;
			set;
		}

		public string um
		{
			get;
			set;
		}

		public bool uem
		{
			get;
			set;
		}

		public string adi
		{
			get;
			set;
		}

		public bool lc
		{
			get;
			set;
		}

		public bool dd
		{
			get;
			set;
		}

		public bool ud
		{
			get;
			set;
		}

		public bool vm
		{
			get;
			set;
		}

		public string li
		{
			get;
			set;
		}

		public string uvd
		{
			get;
			set;
		}

		public bool uol
		{
			get;
			set;
		}

		public bool ulcft
		{
			get;
			set;
		}

		public bool uop
		{
			get;
			set;
		}

		/// <summary>
		/// sr and cc are the only int properties in the class, so arithmetic can use them directly
		/// without parsing.
		/// </summary>
		public int sr
		{
			get;
			set;
		}

		public string ucd
		{
			get;
			set;
		}

		public int cc
		{
			get;
			set;
		}

		/// <summary>
		/// From here every property is a string, even those named as counts, flags or dates such as
		/// MaxAllowedLogins, AllowUsb or CreateDate. Values are stored as text, and callers must
		/// parse them and handle null or malformed input.
		/// </summary>
		public string UniqueId { get; set; }
		public string Name { get; set; }
		public string EmailId { get; set; }
		public string Institution { get; set; }
		public string ValidUpTo { get; set; }
		public string ClientId { get; set; }
		public string UserType { get; set; }
		public string Activate { get; set; }
		/// <summary>
		/// sqlite-net maps this property to the column NoOfDevicesUsedPerBatch instead of its own
		/// name. The property can be renamed freely, but changing the attribute string would detach
		/// it from existing table data.
		/// </summary>
		[SQLite.Column("NoOfDevicesUsedPerBatch")]
		public string NoOfDevicesUsederBatchCount { get; set; }
		public string TotalNoOfDevices { get; set; }
		public string AllowLaptops { get; set; }
		public string AllowDoubleDisplay { get; set; }
		public string AllowUsb { get; set; }
		public string MaxAllowedLogins { get; set; }
		public string CurrentCount { get; set; }
		public string IsAlertFirstTimeShown { get; set; }
		public string IsAlertSecondTimeShown { get; set; }
		public string CreateDate { get; set; }
		public string EmulatorName { get; set; }
		public string AllowEmulator { get; set; }
		public string LicenseType { get; set; }
	}
}
