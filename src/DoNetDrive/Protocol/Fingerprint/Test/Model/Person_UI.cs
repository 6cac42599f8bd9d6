// Person_UI: one person of a fingerprint/face terminal as the device tools show it (Hardware Setup's
// PersonList): the SDK's Person with its fields as display text. Written from its callers in
// RaltaTor.HardwareManagement1, which store these texts in user_info ("Normal User", "Normal",
// "Yes"/"No", "No Limit(65535)", dates as yyyy-MM-dd HH:mm:ss) and read them back the same way.
using System;

namespace DoNetDrive.Protocol.Fingerprint.Test.Model
{
    public class Person_UI
    {
        public Person_UI(DoNetDrive.Protocol.Fingerprint.Data.Person person)
        {
            Person = person;
        }

        /// <summary>The SDK person this row shows.</summary>
        public DoNetDrive.Protocol.Fingerprint.Data.Person Person { get; private set; }

        /// <summary>Position in the list, from 1.</summary>
        public string CardIndex { get; set; }

        public uint UserCode
        {
            get { return Person.UserCode; }
        }

        public string PName
        {
            get { return Person.PName; }
        }

        public string Dept
        {
            get { return Person.Dept; }
        }

        public string PCode
        {
            get { return Person.PCode; }
        }

        /// <summary>The card number in decimal (20 digits) and hex, e.g. 00000000000000000010(0x000000000000000A).</summary>
        public string CardData
        {
            get { return Person.CardData.ToString("D20") + "(0x" + Person.CardData.ToString("X16") + ")"; }
        }

        public string Password
        {
            get { return Person.Password; }
        }

        public string Expiry
        {
            get { return Person.Expiry.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>How many more times the person may open: "No Limit(65535)" when unlimited.</summary>
        public string OpenTimes
        {
            get { return Person.OpenTimes == 65535 ? "No Limit(65535)" : Person.OpenTimes.ToString(); }
        }

        public string TimeGroup
        {
            get { return Person.TimeGroup.ToString(); }
        }

        /// <summary>"Normal" (0) or "Lost" (the card is reported lost or the person disabled).</summary>
        public string CardStatus
        {
            get { return Person.CardStatus == 0 ? "Normal" : "Lost"; }
        }

        /// <summary>"Normal User" (0) or "Administrator" (1).</summary>
        public string Identity
        {
            get { return Person.Identity == 0 ? "Normal User" : "Administrator"; }
        }

        public string Holiday
        {
            get { return Person.Holiday.ToString(); }
        }

        /// <summary>"In/Out" (0), "In" (1) or "Out" (2).</summary>
        public string EnterStatus
        {
            get { return Person.EnterStatus == 1 ? "In" : Person.EnterStatus == 2 ? "Out" : "In/Out"; }
        }

        /// <summary>The time of the person's last record, or "" if there is none.</summary>
        public string ReadCardDate
        {
            get { return Person.ReadCardDate == DateTime.MinValue ? "" : Person.ReadCardDate.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>"Yes" when the terminal holds a face for the person, else "No".</summary>
        public string IsFaceFeature
        {
            get { return Person.IsFaceFeature ? "Yes" : "No"; }
        }

        public int FingerprintCount
        {
            get { return Person.FingerprintFeatureCodeCout; }
        }
    }
}
