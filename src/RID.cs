using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json;

class RIDName
{
    private static Dictionary<string, string> KnownRID = new Dictionary<string, string>()
    {
        { "A000000003", "Visa Card" },
        { "A000000004", "Master Card" },
        { "A000000005", "AMEX" },
        { "A000000065", "JCB" },
        { "A000000025", "AMEX" },
        { "A000000010", "Test1" },
        { "B012345678", "PAY PASS" },
        { "A000000099", "PAYWAVE Test" },
        { "A000009999", "PAYWAVE Test 1" },
        { "A000000152", "Discover" }

    };

    /// <summary>
    /// Merges AID.json from the working directory into KnownRID, replacing built-in names on
    /// matching keys; it runs on every lookup, so file edits apply without restart.
    /// </summary>
    private static bool Init()
    {
        try
        {
            string jsonStr = File.ReadAllText("AID.json");
            List<Dictionary<string, string>> aids = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(jsonStr);
            foreach(Dictionary<string, string> d in aids)
            {
                // Vendor wins unless blank, then Name is used.
                KnownRID[d["AID"]] = (string.IsNullOrWhiteSpace(d["Vendor"]) ? d["Name"] : d["Vendor"]);
            }
        }
        catch (Exception e)
        {
            // A missing file or a record lacking AID, Vendor or Name ends up here; records merged
            // before the failure are kept.
            System.Diagnostics.Debug.WriteLine(e);
        }
        return true;
    }

    public static string NameFromRID(string RID)
    {
        Init();

        // The match is exact, so case and length must agree.
        if (KnownRID.ContainsKey(RID))
            return KnownRID[RID];

        return "Unknown RID";
    }
}


public static class RIDKeyDesc
{
    /// <summary>
    /// Parallel to KeyDesc: the same index gives the matching description.
    /// </summary>
    private static string[] ModuleLengths = {"80", "90", "A0", "C0", "F8"};
    private static string[] KeyDesc = {"1024-Bit", "1152-Bit", "1280-Bit", "1536-Bit", "1984-Bit" };

    public static String GetDesc(string s_ln)
    {
        int ln;
        int pos = 0;

        ln = 0;
        while (ln < ModuleLengths.Length)
        {
            // A substring test, not equality: "0" first hits "80" and yields "1024-Bit", while "A"
            // hits "A0" for "1280-Bit".
            pos = ModuleLengths[ln].IndexOf(s_ln);
            if (pos >= 0)
                return KeyDesc[ln];
            ln++;
        }

        return "";
    }
}
