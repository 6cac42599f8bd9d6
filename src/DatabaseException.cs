using System;

/// <summary>
/// The error the data and attendance classes raise when a query fails: the message says which step failed and the
/// inner exception holds the database error.
/// </summary>
public class DatabaseException : Exception
{
    public DatabaseException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
