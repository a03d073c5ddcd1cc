// Stand-in for the platform server, used for trying the client and for its tests.
// The in-memory state, read from data.json (field names as in the file).
using System.Collections.Generic;

namespace CardPlatServer
{
    public class Data
    {
        public List<Question> Questions = new List<Question>();
        public List<Account> Accounts = new List<Account>();
        public List<Project> Projects = new List<Project>();
        public string AutoCheck = "0", BusinessCheck = "0", News = "";
        public List<Docking> Dockings = new List<Docking>();
        public List<Invite> Invites = new List<Invite>();
        public List<SendTask> Tasks = new List<SendTask>();
        public List<PhoneItem> Phones = new List<PhoneItem>();
        public List<SmsItem> Sms = new List<SmsItem>();
        public List<Detail> Details = new List<Detail>();
        public List<Take> Takes = new List<Take>();
        public List<Pay> Pays = new List<Pay>();
        public AppInfo App = new AppInfo();
    }

    public class Question { public string Id, Text; }

    public class Account
    {
        public string Name, Pwd, SafeId, SafeAnswer, Type, QQ, Mail, AlipayName, AlipayAccount;
        public double Balance;
    }

    /// <summary>Type: 0 receive, 1 send, 2 receive and send. Collect: collect note, empty when not collected.</summary>
    public class Project
    {
        public string Id, Name, Type, Collect = "";
        public double Recv, Send;
        public bool Checked;
    }

    /// <summary>Code is "projectId-nnnn"; PublicType "0" exclusive, "1" public.</summary>
    public class Docking
    {
        public string Code, ProjectId, Owner, PublicType = "0", Remarks = "";
        public double Recv, Send;
        public List<DockUser> Users = new List<DockUser>();
    }

    /// <summary>A receiving user of a docking; Status "1" allowed, "0" forbidden.</summary>
    public class DockUser
    {
        public string Name, Status = "1", TypeName = "", Remark = "", Account = "";
        public double Balance;
    }

    /// <summary>An invitation to a docking; once joined the invited user is a merchant of it.</summary>
    public class Invite
    {
        public string Id, Code, Inviter, Invited;
        public double Money, FaMoney;
        public bool Joined, Forbid;
    }

    /// <summary>Type is the project type (1 or 2); State is set when the send is reported, Receipt by the port ack.</summary>
    public class SendTask { public string Id, User, Phone, Content, Port, Type, State = "", Receipt = ""; }

    public class PhoneItem { public string User, Passageway, Phone, Province, Area, Operator, AreaCode, Time; }

    public class SmsItem { public string Id, User, Phone, Time, Content; }

    public class Detail { public string User, Time, Remarks, CurUse; public double Money; }

    public class Take { public string User, Time, Remarks, Bank, Info; public double Money; }

    public class Pay { public string User, Time, OrderId, AppName; public double Money; }

    public class AppInfo { public string Version = "", File = "", Content = ""; }
}
