/*
 * Holds a serializable record of personal, contact and application details, plus three machine
 * identifiers read through WMI. GetInfo drives the collection. It runs the processor, C: volume
 * and baseboard queries in that order, and each query stores its result through a property. It
 * then returns those three values as a list. The query methods write the same backing fields that
 * the public setters use, so a call to GetInfo overwrites any PID, MBID or HDID set earlier.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace GarviNo
{
    /// <summary>
    /// The attribute includes every field, the three hardware identifiers among them, when an
    /// instance is serialized.
    /// </summary>
    [Serializable()]
    public class PI
    {
        public PI()
        {
            // AppName is the only field given a value here; the other strings start null and Sta
            // and Eta start at zero.
            AppName = "BusinessLite";
        }
        private string _PID;
        private string _MBID;
        private string _HDID;
		private string _FirstName;
		private string _MiddleName;
		private string _LastName;
		private string _Address;
		private string _ContactCode;
		private string _ContactNo;
		private string _Ma;
		private string _AppName;
		private string _Company;
		private string _PANNo;
		private double _Sta;
		private double _Eta;
		private string _Fin;

		public string PID
        {
            get
            {
                return _PID;
            }
            set
            {
                _PID = value;
            }
        }
        public string MBID
        {
            get
            {
                return _MBID;
            }
            set
            {
                _MBID = value;
            }
        }
        public string HDID
        {
            get
            {
                return _HDID;
            }
            set
            {
                _HDID = value;
            }
        }

		public string FirstName
		{
			get { return _FirstName; }
			set { _FirstName = value; }
		}

		public string MiddleName
		{
			get { return _MiddleName; }
			set { _MiddleName = value; }
		}

		public string LastName
		{
			get { return _LastName; }
			set { _LastName = value; }
		}

		public string Address
		{
			get { return _Address; }
			set { _Address = value; }
		}

		public string ContactCode
		{
			get { return _ContactCode; }
			set { _ContactCode = value; }
		}

		public string ContactNo
		{
			get { return _ContactNo; }
			set { _ContactNo = value; }
		}

		public string Ma
		{
			get { return _Ma; }
			set { _Ma = value; }
		}

		public string AppName
		{
			get { return _AppName; }
			set { _AppName = value; }
		}

		public string Company
		{
			get { return _Company; }
			set { _Company = value; }
		}

		public string PANNo
		{
			get { return _PANNo; }
			set { _PANNo = value; }
		}

		public double Sta
		{
			get { return _Sta; }
			set { _Sta = value; }
		}

		public double Eta
		{
			get { return _Eta; }
			set { _Eta = value; }
		}

        public string Fin
        {
            get { return _Fin; }
            set { _Fin = value; }
        }

        /// <summary>
        /// The list always holds three entries in the order PID, MBID, HDID. An exception from any
        /// WMI query propagates out, and no list is returned.
        /// </summary>
        public List<string> GetInfo()
        {
            List<string> infoBits = new List<string>();

                PIinfo();

                HDInfo();

                MBinfo();

            infoBits.Add(PID);
            infoBits.Add(MBID);
            infoBits.Add(HDID);


            return infoBits;
        }

        protected void PIinfo()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_processor");
            ManagementObjectCollection processors = searcher.Get();
            // With several processors, PID keeps the last one's ID; with none, PID keeps its
            // previous value. ToString throws if the property is null.
            foreach (ManagementObject mo in processors)
            {
                PID = mo["ProcessorID"].ToString();
            }
        }
        protected void HDInfo()
        {
            ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""c:""");
            // Get loads the object's properties so the indexer below can read them.
            dsk.Get();
            HDID = dsk["VolumeSerialNumber"].ToString();
        }
        protected void MBinfo()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            ManagementObjectCollection information = searcher.Get();
            foreach (ManagementObject obj in information)
            {
                // The cast stores a null serial as null instead of throwing. With several boards,
                // the last one wins.
                MBID = (string)obj["SerialNumber"];
            }
        }
    }
}
