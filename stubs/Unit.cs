// Stand-in for the GPRS RTU unit: not the unit's firmware, a plain replacement so the program can
// be run and tested without the device. It reads CR-ended commands on standard input and writes
// "<tag>;0;<status>;<fields>" replies ending in CR LF on standard output (socat puts it behind a
// pseudo-terminal). Settings live in memory from the initial state below; a set stores what it
// carries and a get answers from what is stored. Readings only a real unit makes (signal,
// battery, firmware, ...) come from the initial state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

class Unit
{
    const string DefaultPassword = "1234";
    const string SimPin = "0000";
    const string SimPuk = "12345678";

    static Dictionary<string, string> store;
    static string password;
    static bool login;
    static int loginErrors;

    // Readings the unit makes itself; a set of them is refused.
    static readonly string[] readings = { "@FVER", "@SIG", "@UREG", "@BAT", "@STSD", "@STGPRS", "@STGPS",
        "@AIV", "@AICAL", "@DIV", "@ISCPIN", "@SPIC", "@NPTTM", "@LSTRTM" };

    static Dictionary<string, string> InitialState()
    {
        var s = new Dictionary<string, string> {
            { "@STAN", "RTU-01;16" }, { "@MODE", "0" }, { "@RTUTM", "0;0" }, { "@SIMNUM", "" },
            { "@ADAY", "0;000000;1" }, { "@IOSCAN", "0" }, { "@APN", "internet;guest;guest" },
            { "@SFILE", "600;1300" }, { "@SVRIP", ";mail.example.com;25" }, { "@AUTH", "0;;" },
            { "@MSUBJ", "I/O Report" }, { "@MFROM", "unit@example.com" }, { "@DNS", ";" },
            { "@ST485", "9600;0;8;1" }, { "@GPS", "0" }, { "@TIME", "20260101;000000" },
            { "@LANG", "0" }, { "@STR", "000000;0" }, { "@SETBAT", "20;0" }, { "@ALERT5", "5;0" },
            { "@HEVT", "0" }, { "@MCSET", "UTF-8;base64" }, { "@MTMOUT", "1000" }, { "@MRSTTM", "0" },
            { "@FVER", "1.00" }, { "@SIG", "20" }, { "@UREG", "1;home" }, { "@BAT", "0;95;4100" },
            { "@STSD", "0;1024" }, { "@STGPRS", "1;0" }, { "@STGPS", "0;" }, { "@AIV", "4.00;4.00" },
            { "@AICAL", "1.000;0.000" }, { "@DIV", "0;1;0;0;0;0;0;0" }, { "@ISCPIN", "0" },
            { "@SPIC", "3;10" }, { "@NPTTM", "20260101;080000;20260102;080000" },
            { "@LSTRTM", "20251230;080000;20251231;080000;20260101;080000" },
        };
        for (int i = 0; i < 10; i++) s["@RCPTO" + i] = "";
        for (int i = 0; i < 4; i++) s["@PHO" + i] = ";000000";
        for (int i = 0; i < 6; i++)
        {
            s["@CN" + i] = "0";
            s["@CTALM" + i] = "1;0";
            s["@DIS" + i] = "0;0;0;0;0";
            // Inputs 1 to 3 count; 4 to 6 are plain NO inputs.
            s["@DIINF" + i] = (i < 3 ? "5" : "4") + ";0;0;1;0;0";
            s["@DINE" + i] = "DI " + (i + 1);
        }
        for (int i = 0; i < 2; i++)
        {
            s["@DONE" + i] = "DO " + (i + 1);
            s["@DOC" + i] = "0";
        }
        for (int i = 0; i < 16; i++) s["@EVTE" + i] = "";
        for (int i = 0; i < 2; i++) s["@AIINF0;" + i] = "0;0;0;0;1;0;0";
        s["@ARPT;1"] = "20260101;080000;20260101;075959;0;0;0;0;0;0;0";
        s["@RDEVT;1"] = "20260101;080000;1;0;0";
        return s;
    }

    static void Main()
    {
        store = InitialState();
        password = DefaultPassword;
        Stream input = Console.OpenStandardInput();
        Stream output = Console.OpenStandardOutput();
        var line = new List<byte>();
        int b;
        while ((b = input.ReadByte()) >= 0)
        {
            if (b == '\n') continue;
            if (b != '\r') { line.Add((byte)b); continue; }
            string reply = Handle(Encoding.UTF8.GetString(line.ToArray()));
            line.Clear();
            if (reply == null) continue;
            byte[] bytes = Encoding.UTF8.GetBytes(reply + "\r\n");
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }
    }

    static string Reply(string tag, string status, string fields = null)
    {
        return tag + ";0;" + status + (fields == null ? "" : ";" + fields);
    }

    // "(-CLR)" as a value clears that value.
    static string Clear(string fields)
    {
        return string.Join(";", fields.Split(';').Select(f => f == "(-CLR)" ? "" : f));
    }

    static string Handle(string cmd)
    {
        int p = cmd.IndexOf(';');
        string tag = p < 0 ? cmd : cmd.Substring(0, p);
        string rest = p < 0 ? null : cmd.Substring(p + 1);

        switch (tag)
        {
            case "@DEBUG":
                // Closing the debug output gets no answer.
                return rest == "0" ? null : Reply(tag, "OK");
            case "@LOGIN":
                if (rest == password)
                {
                    login = true;
                    loginErrors = 0;
                    return Reply(tag, "OK", "0");
                }
                loginErrors++;
                return Reply(tag, "NO", loginErrors.ToString());
            case "@ISLOGIN":
                if (rest == null) return Reply(tag, "OK", (login ? "1" : "0") + ";" + store["@ISCPIN"]);
                if (rest != "0") return Reply(tag, "ER");
                login = false;
                return Reply(tag, "OK");
        }
        if (!login) return Reply(tag, "NO");

        switch (tag)
        {
            case "@XXX":
            case "@TMAIL":
            case "@MRPWQ2M3P6":
                return Reply(tag, "OK");
            case "@MST2HPZU8F":
                store = InitialState();
                password = DefaultPassword;
                return Reply(tag, "OK");
            case "@PASS":
                if (rest == null) return Reply(tag, "OK", password);
                string[] pw = rest.Split(';');
                if (pw.Length != 2 || pw[0] != password) return Reply(tag, "NO");
                password = pw[1];
                return Reply(tag, "OK");
            case "@CPIN":
                string[] pin = rest == null ? new string[0] : rest.Split(';');
                if (pin.Length == 1 && pin[0] == SimPin) return Reply(tag, "OK");
                if (pin.Length == 2 && pin[0] == SimPuk) return Reply(tag, "OK");
                return Reply(tag, "ER");
            case "@ACTV":
                return Reply(tag, "OK", string.Join(";", Enumerable.Range(0, 6).Select(i => store["@CN" + i])));
            case "@ACTALM":
                return Reply(tag, "OK", string.Join(";", Enumerable.Range(0, 6).Select(i => store["@CTALM" + i].Replace(';', '-'))));
            case "@ARPT":
            case "@RDEVT":
                return Records(tag, rest);
        }

        string kind = new string(tag.TakeWhile(c => !char.IsDigit(c)).ToArray());
        string ch = tag.Substring(kind.Length);
        switch (kind)
        {
            case "@STMDEV":
                if (!store.ContainsKey("@MDEV" + ch)) return Reply(tag, "ER");
                string[] dev = store["@MDEV" + ch].Split(';');
                return Reply(tag, "OK", dev[0] + ";" + dev[2] + ";1");
            case "@MDEV":
                if (rest == "")
                    return store.ContainsKey(tag) ? Reply(tag, "OK", store[tag]) : Reply(tag, "ER");
                string name = rest.Split(';')[0];
                if (name == "(-CLR)")
                {
                    RemoveWhere(k => k.StartsWith("@MDEV") || k.StartsWith("@MAIO"));
                }
                else if (name != "(+END)")
                {
                    store[tag] = rest;
                }
                return Reply(tag, "OK");
            case "@AIINF":
            case "@MAIO":
                // Keyed by the condition, or by AI/AO and its channel; the reply echoes the key.
                string[] f = (rest ?? "").Split(';');
                int keyLen = kind == "@AIINF" ? 1 : 2;
                if (f.Length < keyLen) return Reply(tag, "ER");
                string keyed = tag + ";" + string.Join(";", f.Take(keyLen));
                if (f.Length == keyLen)
                    return store.ContainsKey(keyed) ? Reply(tag, "OK", string.Join(";", f) + ";" + store[keyed]) : Reply(tag, "ER");
                store[keyed] = string.Join(";", f.Skip(keyLen));
                return Reply(tag, "OK");
            case "@DINE":
            case "@DONE":
            case "@EVTE":
                if (!store.ContainsKey(tag)) return Reply(tag, "ER");
                if (rest == null) return Reply(tag, "OK", "0;" + store[tag]);
                store[tag] = rest;
                return Reply(tag, "OK");
            case "@DINU":
            case "@DONU":
            case "@EVTU":
                string plain = kind.Substring(0, 4) + "E" + ch;
                if (!store.ContainsKey(plain)) return Reply(tag, "ER");
                if (rest == null)
                {
                    string text = store[plain];
                    if (text.All(c => c < 0x80)) return Reply(tag, "OK", "0;" + text);
                    return Reply(tag, "OK", "1;" + string.Concat(Encoding.Unicode.GetBytes(text).Select(x => x.ToString("X2"))));
                }
                // The name arrives as hex: UTF-16LE when it holds a zero or a byte over 0x7F,
                // otherwise ASCII.
                byte[] raw = Enumerable.Range(0, rest.Length / 2).Select(i => Convert.ToByte(rest.Substring(i * 2, 2), 16)).ToArray();
                bool wide = raw.Any(x => x == 0 || x >= 0x80);
                store[plain] = wide ? Encoding.Unicode.GetString(raw) : Encoding.ASCII.GetString(raw);
                return Reply(tag, "OK");
            case "@RCPTO":
                if (rest == "") rest = null;
                break;
        }

        if (!store.ContainsKey(tag)) return Reply(tag, "ER");
        if (rest == null) return Reply(tag, "OK", store[tag]);
        if (Array.IndexOf(readings, tag) >= 0) return Reply(tag, "ER");
        store[tag] = Clear(rest);
        return Reply(tag, "OK");
    }

    static void RemoveWhere(Func<string, bool> match)
    {
        foreach (string key in store.Keys.Where(match).ToList())
            store.Remove(key);
    }

    // Record 0 asks for the count; "(-CLR)" deletes them all.
    static string Records(string tag, string rest)
    {
        if (rest == "(-CLR)")
        {
            RemoveWhere(k => k.StartsWith(tag + ";"));
            return Reply(tag, "OK");
        }
        if (rest == "0") return Reply(tag, "OK", "0;" + store.Keys.Count(k => k.StartsWith(tag + ";")));
        string record = tag + ";" + rest;
        return store.ContainsKey(record) ? Reply(tag, "OK", rest + ";" + store[record]) : Reply(tag, "ER");
    }
}
