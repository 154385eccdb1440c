/*
 * Event data carrying a status string and a message string, fixed at construction because both
 * setters are private and only the constructor calls them.
 */
using System;

/// <summary>
/// 状态返回参数
/// </summary>
public sealed class StringPairEventArgs : EventArgs
{
    private string status ;
    private string message;

    public StringPairEventArgs(string status, string message)
    {
        this.SetStatus(status);
        this.SetMessage(message);
    }

    public string GetStatus()
    {
        return this.status;
    }

    private void SetStatus(string status)
    {
        this.status = status;
    }

    public string GetMessage()
    {
        return this.message;
    }

    private void SetMessage(string message)
    {
        this.message = message;
    }
}// end class
