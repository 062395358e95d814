// Stand-in for the TORMETO server: its user and data-area store, logon sessions, API licence and
// SaaS service certification, exclusive record control, holiday calendars and the data areas'
// databases (one SQLite file per data area, for the API's custom SQL sessions). Everything
// it knows is read from one plain XML settings file of the stand-in installation
// (TORMETO.Server.config beside this assembly). It refuses every API licence key and every service
// certification string.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using TORMETO.BaseFramework;

namespace TORMETO.Server
{
    /// <summary>Outcome of a server request: failure with a message, or success with a value.</summary>
    public sealed class ServerResult
    {
        public bool Succeeded { get { return ErrorMessage == null; } }
        public string ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }
        public string Value { get; private set; }

        internal static ServerResult Ok(string value) { return new ServerResult { Value = value }; }
        internal static ServerResult Fail(string message, string code = null) { return new ServerResult { ErrorMessage = message, ErrorCode = code }; }
    }

    /// <summary>A data area of the server.</summary>
    public sealed class ServerDataArea
    {
        public string Name { get; internal set; }
        public string CompanyName { get; internal set; }
        /// <summary>Full path of the data area's SQLite database, or null when it has none.</summary>
        internal string DatabasePath { get; set; }
    }

    /// <summary>The TORMETO server stand-in, one per process, shared by the host session and the client proxies.</summary>
    public sealed class TormetoServer
    {
        private const string SettingsFileName = "TORMETO.Server.config";

        private static readonly object s_Sync = new object();
        private static TormetoServer s_Current;

        private readonly Dictionary<string, string> m_Passwords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<ServerDataArea> m_DataAreas = new List<ServerDataArea>();
        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<BEHolidayCalendar> m_Calendars = new List<BEHolidayCalendar>();
        private readonly Dictionary<Guid, Session> m_Sessions = new Dictionary<Guid, Session>();
        private readonly Dictionary<int, Lock> m_RecordLocks = new Dictionary<int, Lock>();
        private int m_LastLockId;

        private sealed class Session
        {
            public Guid LogOnId;
            public string UserId;
            public string ProgramId;
            public string ProgramName;
            public string DataArea;
        }

        private sealed class Lock
        {
            public Guid LogOnId;
            public string DataArea;
            public string Name;
            public int TargetId;
        }

        /// <summary>The server of this installation: the settings file beside this assembly.</summary>
        public static TormetoServer Current
        {
            get
            {
                lock (s_Sync)
                {
                    if (s_Current == null)
                    {
                        var dir = Path.GetDirectoryName(typeof(TormetoServer).Assembly.Location);
                        s_Current = Load(Path.Combine(dir, SettingsFileName));
                    }
                    return s_Current;
                }
            }
        }

        /// <summary>
        /// Reads &lt;TormetoServer&gt; with User(id, password), DataArea(name, company, database), Value(name) and HolidayCalendar(id, code, name) elements.
        /// A DataArea's database is a SQLite file, relative to the settings file.
        /// </summary>
        private static TormetoServer Load(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format("TORMETO サーバーの設定ファイル '{0}' が見つかりません。", path), path);
            }

            var root = XDocument.Load(path).Root;
            var server = new TormetoServer();

            foreach (var user in root.Elements("User"))
            {
                server.m_Passwords[(string)user.Attribute("id")] = (string)user.Attribute("password") ?? string.Empty;
            }
            foreach (var area in root.Elements("DataArea"))
            {
                server.m_DataAreas.Add(new ServerDataArea
                {
                    Name = (string)area.Attribute("name"),
                    CompanyName = (string)area.Attribute("company"),
                    DatabasePath = area.Attribute("database") == null ? null : Path.Combine(Path.GetDirectoryName(path), (string)area.Attribute("database")),
                });
            }
            foreach (var value in root.Elements("Value"))
            {
                server.m_Values[(string)value.Attribute("name")] = value.Value;
            }
            foreach (var calendar in root.Elements("HolidayCalendar"))
            {
                server.m_Calendars.Add(new BEHolidayCalendar
                {
                    Id = (int)calendar.Attribute("id"),
                    Code = (string)calendar.Attribute("code"),
                    Name = (string)calendar.Attribute("name"),
                    UpdateTime = File.GetLastWriteTime(path),
                });
            }
            return server;
        }

        #region Logon

        /// <summary>Checks the user and password; on success opens a session and returns its caller id.</summary>
        public ServerResult LogOn(string userId, string password, string programId, string programName)
        {
            string expected;
            // An unknown user and a wrong password get the same answer.
            if (!m_Passwords.TryGetValue(userId, out expected) || expected != (password ?? string.Empty))
            {
                return ServerResult.Fail("ユーザーIDまたはパスワードが正しくありません。");
            }

            var session = new Session { LogOnId = Guid.NewGuid(), UserId = userId, ProgramId = programId, ProgramName = programName };
            lock (m_Sessions)
            {
                m_Sessions.Add(session.LogOnId, session);
            }
            return ServerResult.Ok(CreateCallerId(session));
        }

        /// <summary>The API edition asks the server to evaluate the API licence key: the stand-in holds no activation and refuses every key.</summary>
        public ServerResult CertifyApiLicense(string appId, string apiLicenseKey)
        {
            if (string.IsNullOrEmpty(apiLicenseKey))
            {
                return ServerResult.Fail("API ライセンスキーが指定されていません。");
            }
            return ServerResult.Fail(string.Format("アプリケーション '{0}' の API ライセンスキーを認証できません。", appId));
        }

        /// <summary>SaaS service certification: the stand-in refuses every certification string.</summary>
        public ServerResult CertifyService(string certString)
        {
            return ServerResult.Fail("サービスを認証できません。");
        }

        /// <summary>Data areas the logged-on user can open.</summary>
        public IList<ServerDataArea> FindDataAreas(string callerId)
        {
            if (FindSession(callerId) == null)
            {
                return null;
            }
            return m_DataAreas.ToList();
        }

        /// <summary>Users of the server (every user can open every data area), in the order of the settings file; null when not logged on.</summary>
        public IList<string> FindUsers(string callerId)
        {
            if (FindSession(callerId) == null)
            {
                return null;
            }
            return m_Passwords.Keys.ToList();
        }

        /// <summary>Selects a data area for the session and returns the caller id that names it.</summary>
        public ServerResult SelectDataArea(string callerId, string dataArea)
        {
            var session = FindSession(callerId);
            if (session == null)
            {
                return ServerResult.Fail("ログオンしていません。");
            }

            var area = m_DataAreas.FirstOrDefault(a => string.Equals(a.Name, dataArea, StringComparison.OrdinalIgnoreCase));
            if (area == null)
            {
                return ServerResult.Fail("データ領域を選択できません。", "INHST310100");
            }

            session.DataArea = area.Name;
            return ServerResult.Ok(CreateCallerId(session));
        }

        /// <summary>An add-in attaches to its caller's session: the caller id must name a live session; returns its data area.</summary>
        public ServerResult Attach(string callerId)
        {
            var session = FindSession(callerId);
            return session == null ? ServerResult.Fail("呼び出し元のセッションはログオンしていません。") : ServerResult.Ok(session.DataArea);
        }

        /// <summary>Ends the session and releases what it held.</summary>
        public void LogOff(string callerId)
        {
            var session = FindSession(callerId);
            if (session == null)
            {
                return;
            }

            lock (m_Sessions)
            {
                m_Sessions.Remove(session.LogOnId);
                foreach (var id in m_RecordLocks.Where(l => l.Value.LogOnId == session.LogOnId).Select(l => l.Key).ToList())
                {
                    m_RecordLocks.Remove(id);
                }
            }
        }

        /// <summary>A named value of the server (versions, system values); null when it has none.</summary>
        public string GetValue(string name)
        {
            string value;
            return (name != null && m_Values.TryGetValue(name, out value)) ? value : null;
        }

        private static string CreateCallerId(Session session)
        {
            var settings = new CallerIdSettings();
            settings["LogOnId"] = session.LogOnId.ToString();
            settings["UserId"] = session.UserId;
            settings["ProgramId"] = session.ProgramId ?? string.Empty;
            settings["AdhocProgramName"] = session.ProgramName ?? string.Empty;
            settings["DataArea"] = session.DataArea ?? string.Empty;
            return settings.ToString();
        }

        private Session FindSession(string callerId)
        {
            if (string.IsNullOrEmpty(callerId))
            {
                return null;
            }

            Guid logOnId;
            if (!Guid.TryParse(CallerIdSettings.Parse(callerId)["LogOnId"], out logOnId))
            {
                return null;
            }

            lock (m_Sessions)
            {
                Session session;
                return m_Sessions.TryGetValue(logOnId, out session) ? session : null;
            }
        }

        #endregion

        #region Data area databases

        /// <summary>
        /// Opens a connection to the database of the session's data area, for the API's custom SQL sessions.
        /// </summary>
        /// <exception cref="TormetoSessionNotAvailableException">Not logged on, or no data area selected.</exception>
        /// <exception cref="FileNotFoundException">The data area has no database.</exception>
        public DbConnection OpenDataAreaDatabase(string callerId)
        {
            var session = FindSession(callerId);
            if (session == null)
            {
                throw new TormetoSessionNotAvailableException("ログオンしていません。");
            }

            var area = m_DataAreas.FirstOrDefault(a => string.Equals(a.Name, session.DataArea, StringComparison.OrdinalIgnoreCase));
            if (area == null)
            {
                throw new TormetoSessionNotAvailableException("データ領域を選択できません。");
            }
            if (area.DatabasePath == null || !File.Exists(area.DatabasePath))
            {
                throw new FileNotFoundException(string.Format("データ領域 '{0}' のデータベースが見つかりません。", area.Name), area.DatabasePath);
            }

            var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = area.DatabasePath, FailIfMissing = true }.ToString());
            connection.Open();
            return connection;
        }

        #endregion

        #region Exclusive control

        /// <summary>Releases record locks by lock id; a lock already gone is skipped, one held by another session fails.</summary>
        public BusinessResult BatchUnlock(string callerId, List<BEExclusiveRecord> records)
        {
            var result = new BusinessResult();
            var session = FindSession(callerId);
            if (session == null)
            {
                result.SetErrorInfo(null, "ログオンしていません。");
                return result;
            }

            lock (m_Sessions)
            {
                foreach (var record in records)
                {
                    Lock held;
                    if (!m_RecordLocks.TryGetValue(record.Id, out held))
                    {
                        continue;
                    }
                    if (held.LogOnId != session.LogOnId)
                    {
                        result.SetErrorInfo(null, string.Format("ロックID {0} は他のユーザーのロックのため解除できません。", record.Id));
                        return result;
                    }
                    m_RecordLocks.Remove(record.Id);
                }
            }
            return result;
        }

        /// <summary>
        /// Locks a record (table name and target id) of the session's data area and returns the lock id;
        /// fails while another session holds it. For the business server stand-in's record locks.
        /// </summary>
        public BusinessIntResult LockRecord(string callerId, string name, int targetId)
        {
            var result = new BusinessIntResult();
            var session = FindSession(callerId);
            if (session == null)
            {
                result.SetErrorInfo(null, "ログオンしていません。");
                return result;
            }

            lock (m_Sessions)
            {
                if (m_RecordLocks.Values.Any(l => l.LogOnId != session.LogOnId && l.DataArea == session.DataArea && l.Name == name && l.TargetId == targetId))
                {
                    result.SetErrorInfo(null, "レコードは他のユーザーが使用中です。");
                    return result;
                }
                var id = ++m_LastLockId;
                m_RecordLocks.Add(id, new Lock { LogOnId = session.LogOnId, DataArea = session.DataArea, Name = name, TargetId = targetId });
                result.BusinessValue = id;
            }
            return result;
        }

        #endregion

        #region Holiday calendars

        /// <summary>Holiday calendars matching the condition's Id and Code filters, in the requested code order.</summary>
        public BusinessEntityResult<List<BEHolidayCalendar>> FindHolidayCalendars(string callerId, BEHolidayCalendarCondition condition)
        {
            var result = new BusinessEntityResult<List<BEHolidayCalendar>>();
            if (FindSession(callerId) == null)
            {
                result.SetErrorInfo(null, "ログオンしていません。");
                return result;
            }

            condition = condition ?? new BEHolidayCalendarCondition();
            var found = m_Calendars.Where(c => Matches(condition, c));
            found = condition.OrderByDirection ? found.OrderBy(c => c.Code, StringComparer.Ordinal) : found.OrderByDescending(c => c.Code, StringComparer.Ordinal);
            result.Target = found.ToList();
            return result;
        }

        private static bool Matches(BEHolidayCalendarCondition condition, BEHolidayCalendar calendar)
        {
            return Matches(condition.IdOperator, calendar.Id, condition.Id, null)
                && Matches(condition.CodeOperator, calendar.Code, condition.Code, condition.CodeCollection);
        }

        private static bool Matches<T>(WhereQueryOperator op, T value, T single, List<T> collection) where T : IComparable
        {
            switch (op)
            {
                case WhereQueryOperator.None:
                    return true;
                case WhereQueryOperator.Equal:
                    return value.CompareTo(single) == 0;
                case WhereQueryOperator.CollectionEqual:
                    return collection != null && collection.Any(c => value.CompareTo(c) == 0);
                case WhereQueryOperator.GreaterOrEqual:
                    return value.CompareTo(single) >= 0;
                case WhereQueryOperator.LessOrEqual:
                    return value.CompareTo(single) <= 0;
                default:
                    throw new NotSupportedException(string.Format("休日カレンダーの検索では演算子 {0} を使用できません。", op));
            }
        }

        #endregion
    }
}
