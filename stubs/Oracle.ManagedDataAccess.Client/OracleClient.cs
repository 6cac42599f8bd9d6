// Stand-in for Oracle.ManagedDataAccess.Client (ODP.NET managed driver), whose .NET Framework build no registry
// serves. It has the client surface ERPtable.cs calls (OracleConnection, OracleCommand, OracleParameter and the
// parameter list). There is no Oracle client here, so Open() fails as it does when no Oracle server answers, and
// ERPtable's catch reports it; a command on a connection that is not open fails the same way.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleException : DbException
    {
        public OracleException(string message)
            : base(message)
        {
        }
    }

    public class OracleConnection : IDisposable
    {
        private ConnectionState mState = ConnectionState.Closed;

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return mState; }
        }

        public void Open()
        {
            throw new OracleException("No Oracle server is reachable: this build has no Oracle client to connect with.");
        }

        public void Close()
        {
            mState = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OracleParameter
    {
        public OracleParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public class OracleParameterCollection
    {
        private readonly List<OracleParameter> mItems = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter parameter)
        {
            mItems.Add(parameter);
            return parameter;
        }
    }

    public class OracleCommand : IDisposable
    {
        private readonly OracleParameterCollection mParameters = new OracleParameterCollection();

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OracleConnection Connection { get; set; }

        public OracleParameterCollection Parameters
        {
            get { return mParameters; }
        }

        public IDataReader ExecuteReader()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The Oracle connection is not open.");
            }
            throw new OracleException("No Oracle server is reachable: this build has no Oracle client to connect with.");
        }

        public void Dispose()
        {
        }
    }
}
