/*
 * Enumerations for the notification library: XML tag names, a model type and kinds of tree node.
 */
using System.Net.Mail;

using ClassLibraryBase;

namespace ClassLibraryNotification
{
    /// <summary>
    /// Blank lines split the tags into groups for devices, channels, users and SMTP, station
    /// message rules and actions, and the channel rule set, between None and End.
    /// </summary>
    public enum XmlTag
    {
        None,
        Root,
        Device,
        Model,
        IsCloudDevice,
        SerialNumber,
        ExecPoll,
        SpanToPoll,
        TimeZoneID,
        TimeZoneOffsetInMilliSecond,
        LastConnected,
        LastRecUtc,
        Connection,


        ChannelSet,
        ChnlInfo,
        TableName,
        ChnlNumber,
        ChnlName,
        ChnlAlias,
        ChnlUnit,
        ChnlDataType,
        ChnlChecked,


        UserSet,
        SmtpInfo,
        UserInfo,


        StnMsgRuleSet,
        MsgRule,
        RuleParentID,
        RuleID,
        RuleEnabled,
        RuleThreshold,
        RuleCondition,
        RuleFormat,
        RuleDataCategory,
        MsgAction,
        ActParentID,
        ActID,
        ActUserID,
        ActNotifyType,

        ChnlMsgRuleSet,

        End
    };

    public enum ModelType
    {
        None,
        GS_Cloud
    };

    public enum NtfTreeNodeType
    {
        RootFolder,
        Log,
        User,
        Model,
        Device,
    };
}
