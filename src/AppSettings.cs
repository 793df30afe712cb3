namespace Obsalin
{
	public class AppSettings
	{
		private string phoneFormat;

		private string filterPhoneInitial;

		private string username;

		private string password;

		private bool isSaveOnlyHasPhone;

		private int intervalListMin;

		private int intervalListMax;

		private int intervalNextPageMin;

		private int intervalNextPageMax;

		private int intervalDetailMin;

		private int intervalDetailMax;

		private string filterUrls;

		public string PhoneFormat
		{
			get
			{
				return phoneFormat;
			}
			set
			{
				phoneFormat = value;
			}
		}

		public string FilterPhoneInitial
		{
			get
			{
				return filterPhoneInitial;
			}
			set
			{
				filterPhoneInitial = value;
			}
		}

		public string Username
		{
			get
			{
				return username;
			}
			set
			{
				username = value;
			}
		}

		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return isSaveOnlyHasPhone;
			}
			set
			{
				isSaveOnlyHasPhone = value;
			}
		}

		public int IntervalListMin
		{
			get
			{
				return intervalListMin;
			}
			set
			{
				intervalListMin = value;
			}
		}

		public int IntervalListMax
		{
			get
			{
				return intervalListMax;
			}
			set
			{
				intervalListMax = value;
			}
		}

		public int IntervalNextPageMin
		{
			get
			{
				return intervalNextPageMin;
			}
			set
			{
				intervalNextPageMin = value;
			}
		}

		public int IntervalNextPageMax
		{
			get
			{
				return intervalNextPageMax;
			}
			set
			{
				intervalNextPageMax = value;
			}
		}

		public int IntervalDetailMin
		{
			get
			{
				return intervalDetailMin;
			}
			set
			{
				intervalDetailMin = value;
			}
		}

		public int IntervalDetailMax
		{
			get
			{
				return intervalDetailMax;
			}
			set
			{
				intervalDetailMax = value;
			}
		}

		public string FilterUrls
		{
			get
			{
				return filterUrls;
			}
			set
			{
				filterUrls = value;
			}
		}

		public AppSettings()
		{
			Username = "";
			Password = "";
			PhoneFormat = Module1.SERT("Õ©", 195803528);
			FilterPhoneInitial = Module1.SERT("\u0C70", 739970118);
			IsSaveOnlyHasPhone = false;
			IntervalListMin = 1;
			IntervalListMax = 5;
			IntervalNextPageMin = 1;
			IntervalNextPageMax = 5;
			IntervalDetailMin = 1;
			IntervalDetailMax = 5;
			FilterUrls = Module1.SERT("", 1437164668);
		}
	}
}
