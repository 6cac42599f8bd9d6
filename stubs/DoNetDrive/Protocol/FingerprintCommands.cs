// Stand-in for the DoNetDrive controller SDK: the fingerprint/face terminal commands the program
// sends (persons, their photos and feature codes, offline record push). Each is answered by the
// controller (wire protocol: Core/ConnectorAllocator.cs).
using System;
using System.Collections.Generic;
using DoNetDrive.Core;
using DoNetDrive.Core.Command;

namespace DoNetDrive.Protocol.Fingerprint.Data
{
    /// <summary>A person (user) held in a terminal.</summary>
    public class Person
    {
        public Person()
        {
            PName = string.Empty;
            Dept = string.Empty;
            PCode = string.Empty;
            Password = string.Empty;
            Expiry = new DateTime(2099, 12, 31);
            OpenTimes = 65535;
        }

        public Person(uint userCode, string name) : this()
        {
            UserCode = userCode;
            PName = name ?? string.Empty;
        }

        public uint UserCode { get; set; }

        public string PName { get; set; }

        public string Dept { get; set; }

        /// <summary>Job number.</summary>
        public string PCode { get; set; }

        public ulong CardData { get; set; }

        public string Password { get; set; }

        /// <summary>0 normal, 1 lost/disabled.</summary>
        public int CardStatus { get; set; }

        /// <summary>0 user, 1 administrator.</summary>
        public int Identity { get; set; }

        public DateTime Expiry { get; set; }

        /// <summary>How many more times the person may open; 65535 is unlimited.</summary>
        public ushort OpenTimes { get; set; }

        public int TimeGroup { get; set; }

        /// <summary>How many fingerprint feature codes the terminal holds for the person.</summary>
        public int FingerprintFeatureCodeCout { get; set; }

        /// <summary>Whether the terminal holds a face feature code (or photo) for the person.</summary>
        public bool IsFaceFeature { get; set; }

        /// <summary>Holiday group bits (1 to 32).</summary>
        public uint Holiday { get; set; }

        /// <summary>0 in and out, 1 in only, 2 out only.</summary>
        public int EnterStatus { get; set; }

        /// <summary>When the person's last record was made (MinValue if none).</summary>
        public DateTime ReadCardDate { get; set; }

        internal Dictionary<string, object> ToWire()
        {
            return new Dictionary<string, object>
            {
                { "userCode", UserCode },
                { "name", PName },
                { "dept", Dept },
                { "pcode", PCode },
                { "card", CardData },
                { "password", Password },
                { "cardStatus", CardStatus },
                { "identity", Identity },
                { "expiry", Expiry },
                { "openTimes", OpenTimes },
                { "timeGroup", TimeGroup },
                { "holiday", Holiday },
                { "enterStatus", EnterStatus }
            };
        }

        internal static Person FromWire(WireMessage m)
        {
            var p = new Person((uint)m.Long("userCode"), m.Str("name"));
            p.Dept = m.Str("dept") ?? string.Empty;
            p.PCode = m.Str("pcode") ?? string.Empty;
            p.CardData = m.ULong("card");
            p.Password = m.Str("password") ?? string.Empty;
            p.CardStatus = m.Int("cardStatus");
            p.Identity = m.Int("identity");
            if (m.Has("expiry")) p.Expiry = m.Date("expiry");
            p.OpenTimes = (ushort)m.Int("openTimes");
            p.TimeGroup = m.Int("timeGroup");
            p.Holiday = (uint)m.Long("holiday");
            p.EnterStatus = m.Int("enterStatus");
            p.FingerprintFeatureCodeCout = m.Int("fingerCount");
            p.IsFaceFeature = m.Bool("face");
            p.ReadCardDate = m.Date("readCardDate");
            return p;
        }
    }
}

namespace DoNetDrive.Protocol.Fingerprint.Person
{
    using DoNetDrive.Protocol.Fingerprint.Data;
    using Person = DoNetDrive.Protocol.Fingerprint.Data.Person;

    /// <summary>Adds the persons to the terminal, or updates those it already holds.</summary>
    public class AddPerson : AbstractCommand
    {
        public AddPerson(INCommandDetail detail, AddPerson_Parameter parameter) : base(detail, parameter)
        {
        }

        internal override string WireCommand { get { return "AddPerson"; } }

        internal override void WriteParameter(WireMessage message)
        {
            var list = new List<object>();
            foreach (var p in ((AddPerson_Parameter)Parameter).PersonList) list.Add(p.ToWire());
            message["persons"] = list;
        }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            return WritePerson_Result.FromWire(reply);
        }
    }

    public class AddPerson_Parameter : INCommandParameter
    {
        public AddPerson_Parameter(List<Person> personList)
        {
            PersonList = personList;
        }

        public List<Person> PersonList { get; private set; }
    }

    /// <summary>Deletes the persons (by user code) from the terminal.</summary>
    public class DeletePerson : AbstractCommand
    {
        public DeletePerson(INCommandDetail detail, DeletePerson_Parameter parameter) : base(detail, parameter)
        {
        }

        internal override string WireCommand { get { return "DeletePerson"; } }

        internal override void WriteParameter(WireMessage message)
        {
            var list = new List<object>();
            foreach (var p in ((DeletePerson_Parameter)Parameter).PersonList) list.Add(p.UserCode);
            message["userCodes"] = list;
        }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            return WritePerson_Result.FromWire(reply);
        }
    }

    public class DeletePerson_Parameter : INCommandParameter
    {
        public DeletePerson_Parameter(List<Person> personList)
        {
            PersonList = personList;
        }

        public List<Person> PersonList { get; private set; }
    }

    /// <summary>How an AddPerson or DeletePerson went: the user codes the terminal did not take.</summary>
    public class WritePerson_Result : INCommandResult
    {
        public WritePerson_Result(List<uint> failList)
        {
            PersonList = failList;
        }

        public int FailTotal { get { return PersonList.Count; } }

        /// <summary>The user codes that failed.</summary>
        public List<uint> PersonList { get; private set; }

        internal static WritePerson_Result FromWire(WireMessage reply)
        {
            var failed = new List<uint>();
            var list = reply["failed"] as List<object>;
            if (list != null)
            {
                foreach (var o in list) failed.Add(Convert.ToUInt32(o));
            }
            return new WritePerson_Result(failed);
        }
    }

    /// <summary>Reads every person the terminal holds.</summary>
    public class ReadPersonDataBase : AbstractCommand
    {
        public ReadPersonDataBase(INCommandDetail detail) : base(detail, null)
        {
        }

        internal override string WireCommand { get { return "ReadPersonDataBase"; } }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            var list = new List<Person>();
            foreach (var m in reply.List("persons")) list.Add(Person.FromWire(m));
            return new ReadPersonDataBase_Result(list);
        }
    }

    public class ReadPersonDataBase_Result : INCommandResult
    {
        public ReadPersonDataBase_Result(List<Person> personList)
        {
            PersonList = personList;
        }

        public int DataBaseSize { get { return PersonList.Count; } }

        public List<Person> PersonList { get; private set; }
    }

    /// <summary>Deletes every person (with photos and feature codes) from the terminal.</summary>
    public class ClearPersonDataBase : AbstractCommand
    {
        public ClearPersonDataBase(INCommandDetail detail) : base(detail, null)
        {
        }

        internal override string WireCommand { get { return "ClearPersonDataBase"; } }
    }

    /// <summary>Identification data of a person: type 1 is a face photo (JPEG).</summary>
    public class IdentificationData
    {
        public IdentificationData(int dataType, byte[] dataBuf)
        {
            DataType = dataType;
            DataBuf = dataBuf;
        }

        public int DataType { get; private set; }

        public byte[] DataBuf { get; private set; }
    }

    public class AddPersonAndImage_Parameter : INCommandParameter
    {
        public AddPersonAndImage_Parameter(Person person, IdentificationData data)
        {
            Person = person;
            Data = data;
        }

        public Person Person { get; private set; }

        public IdentificationData Data { get; private set; }

        /// <summary>Wait until the terminal has taken the photo in, not only received it.</summary>
        public bool WaitRepeatMessage { get; set; }
    }

    /// <summary>Adds (or updates) a person together with a photo.</summary>
    public class AddPeosonAndImage : AbstractCommand
    {
        public AddPeosonAndImage(INCommandDetail detail, AddPersonAndImage_Parameter parameter) : base(detail, parameter)
        {
        }

        internal override string WireCommand { get { return "AddPersonAndImage"; } }

        internal override void WriteParameter(WireMessage message)
        {
            var par = (AddPersonAndImage_Parameter)Parameter;
            message["person"] = par.Person.ToWire();
            message["dataType"] = par.Data.DataType;
            message["data"] = Convert.ToBase64String(par.Data.DataBuf ?? new byte[0]);
            message["waitRepeat"] = par.WaitRepeatMessage;
        }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            return WritePerson_Result.FromWire(reply);
        }
    }
}

namespace DoNetDrive.Protocol.Fingerprint.AdditionalData
{
    /// <summary>Which file: the user code (for record photos, type 3, the record's number), the
    /// type (1 user photo, 2 fingerprint feature code, 3 record photo, 4 infrared face feature code,
    /// 5 dynamic face feature code) and the serial number within the type.</summary>
    public class ReadFeatureCode_Parameter : INCommandParameter
    {
        public ReadFeatureCode_Parameter(int userCode, int type, int serialNumber)
        {
            UserCode = userCode;
            Type = type;
            SerialNumber = serialNumber;
        }

        public int UserCode { get; private set; }

        public int Type { get; private set; }

        public int SerialNumber { get; private set; }
    }

    public class ReadFile_Parameter : ReadFeatureCode_Parameter
    {
        public ReadFile_Parameter(int userCode, int type, int serialNumber) : base(userCode, type, serialNumber)
        {
        }
    }

    /// <summary>A file read from the terminal. FileHandle 0: the terminal has no such file; Result
    /// false: the data failed its CRC32 check.</summary>
    public class ReadFeatureCode_Result : INCommandResult
    {
        public int UserCode { get; internal set; }

        public int FileType { get; internal set; }

        public int SerialNumber { get; internal set; }

        public int FileHandle { get; internal set; }

        public bool Result { get; internal set; }

        public byte[] FileDatas { get; internal set; }

        internal static ReadFeatureCode_Result FromWire(WireMessage reply)
        {
            var r = new ReadFeatureCode_Result();
            r.UserCode = reply.Int("userCode");
            r.FileType = reply.Int("type");
            r.SerialNumber = reply.Int("serial");
            r.FileHandle = reply.Int("fileHandle");
            r.FileDatas = reply.Bytes("data");
            r.Result = r.FileHandle != 0 && Crc32.Compute(r.FileDatas) == (uint)reply.Long("crc");
            return r;
        }
    }

    /// <summary>Reads a user photo, feature code or record photo from the terminal in one piece.</summary>
    public class ReadFeatureCode : AbstractCommand
    {
        public ReadFeatureCode(INCommandDetail detail, ReadFeatureCode_Parameter parameter) : base(detail, parameter)
        {
        }

        internal override string WireCommand { get { return "ReadFile"; } }

        internal override void WriteParameter(WireMessage message)
        {
            var par = (ReadFeatureCode_Parameter)Parameter;
            message["userCode"] = par.UserCode;
            message["type"] = par.Type;
            message["serial"] = par.SerialNumber;
        }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            return ReadFeatureCode_Result.FromWire(reply);
        }
    }

    /// <summary>Reads a file from the terminal (the same files as ReadFeatureCode); its result is a ReadFeatureCode_Result.</summary>
    public class ReadFile : ReadFeatureCode
    {
        public ReadFile(INCommandDetail detail, ReadFile_Parameter parameter) : base(detail, parameter)
        {
        }
    }

    public class WriteFeatureCode_Parameter : ReadFeatureCode_Parameter
    {
        public WriteFeatureCode_Parameter(int userCode, int type, int serialNumber, byte[] datas) : base(userCode, type, serialNumber)
        {
            Datas = datas;
        }

        public byte[] Datas { get; private set; }
    }

    /// <summary>Result 1: the terminal took the feature code; 0: it did not (no such user).</summary>
    public class WriteFeatureCode_Result : INCommandResult
    {
        public WriteFeatureCode_Result(int result)
        {
            Result = result;
        }

        public int Result { get; private set; }
    }

    /// <summary>Writes a feature code (or photo) of a person to the terminal.</summary>
    public class WriteFeatureCode : AbstractCommand
    {
        public WriteFeatureCode(INCommandDetail detail, WriteFeatureCode_Parameter parameter) : base(detail, parameter)
        {
        }

        internal override string WireCommand { get { return "WriteFile"; } }

        internal override void WriteParameter(WireMessage message)
        {
            var par = (WriteFeatureCode_Parameter)Parameter;
            var data = par.Datas ?? new byte[0];
            message["userCode"] = par.UserCode;
            message["type"] = par.Type;
            message["serial"] = par.SerialNumber;
            message["data"] = Convert.ToBase64String(data);
            message["crc"] = Crc32.Compute(data);
        }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            return new WriteFeatureCode_Result(reply.Int("result"));
        }
    }

    internal static class Crc32
    {
        private static readonly uint[] Table = MakeTable();

        private static uint[] MakeTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[i] = c;
            }
            return table;
        }

        public static uint Compute(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data) crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }
    }
}

namespace DoNetDrive.Protocol.Fingerprint.SystemParameter
{
    /// <summary>Whether the terminal sends the records it made while no server had it, once one has.</summary>
    public class WriteOfflineRecordPush_Parameter : INCommandParameter
    {
        public WriteOfflineRecordPush_Parameter(bool use)
        {
            Use = use;
        }

        public bool Use { get; private set; }
    }

    public class WriteOfflineRecordPush : AbstractCommand
    {
        public WriteOfflineRecordPush(INCommandDetail detail, WriteOfflineRecordPush_Parameter parameter) : base(detail, parameter)
        {
        }

        internal override string WireCommand { get { return "WriteOfflineRecordPush"; } }

        internal override void WriteParameter(WireMessage message)
        {
            message["use"] = ((WriteOfflineRecordPush_Parameter)Parameter).Use;
        }
    }
}
