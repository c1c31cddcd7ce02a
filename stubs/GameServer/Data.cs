// Stand-in for the game's servers: the game's data tables (Resources/Data beside the program, the
// same files the client reads) and the little the servers keep of their own: the starter kit, the
// recharge products, the login notice and the areas.
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    static partial class Data
    {
        // What a new role starts with: gold, coin, items (item id, count) and the equipment ids of
        // which it gets those its profession may wear.
        public const int KitGold = 100, KitCoin = 10000, KitEquipBagSize = 50;
        public static readonly int[][] KitItems = { new[] { 60001, 10 }, new[] { 20101, 2 }, new[] { 90003, 2 }, new[] { 92002, 3 }, new[] { 40001, 1 } };
        public static readonly int[] KitEquips = { 40101, 40102, 40103, 40201, 40301 };

        // Recharge products: id, type (0 diamonds, 1 month card), price, diamonds.
        public static readonly object[][] Products =
        {
            new object[] { "gold60.1", 0, 6, 60 },
            new object[] { "gold300.1", 0, 30, 300 },
            new object[] { "gold980.1", 0, 98, 980 },
            new object[] { "monthcard.1", 1, 25, 300 },
        };

        public const string ServerVersion = "1.0.0";
        public const string NoticeTitle = "Notice";
        public const string NoticeText = "Welcome. This server is a local stand-in.";
        public const string UpgradeText = "A new version is out: please update the game.";
        public static readonly string[] Areas = { "1", "2" };

        static readonly Dictionary<string, List<Dictionary<string, string>>> tables = new Dictionary<string, List<Dictionary<string, string>>>();

        // A table's rows as the client reads them: line 1 holds the column names (name_type), rows
        // follow; an absent file gives no rows.
        public static List<Dictionary<string, string>> Table(string name)
        {
            lock (tables)
            {
                List<Dictionary<string, string>> rows;
                if (tables.TryGetValue(name, out rows)) return rows;
                rows = new List<Dictionary<string, string>>();
                string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Data", name + ".txt");
                if (File.Exists(path))
                {
                    string[] lines = File.ReadAllText(path).Replace("\n", string.Empty).Split('\r');
                    string[] names = lines.Length > 1 ? lines[1].Split('\t') : new string[0];
                    for (int i = 0; i < names.Length; i++) names[i] = names[i].Split('_')[0];
                    for (int i = 2; i < lines.Length; i++)
                    {
                        string[] cells = lines[i].Split('\t');
                        if (lines[i].Length == 0 || cells.Length != names.Length) continue;
                        Dictionary<string, string> row = new Dictionary<string, string>();
                        for (int c = 0; c < names.Length; c++) row[names[c]] = cells[c];
                        rows.Add(row);
                    }
                }
                else
                {
                    Console.WriteLine("GameServer: no table " + path);
                }
                tables[name] = rows;
                return rows;
            }
        }

        public static Dictionary<string, string> Row(string table, string key, int value)
        {
            foreach (Dictionary<string, string> row in Table(table))
            {
                if (Int(row, key) == value) return row;
            }
            return null;
        }

        public static int Int(Dictionary<string, string> row, string column)
        {
            int v;
            string s;
            return row != null && row.TryGetValue(column, out s) && int.TryParse(s, out v) ? v : 0;
        }

        public static string Str(Dictionary<string, string> row, string column)
        {
            string s;
            return row != null && row.TryGetValue(column, out s) ? s : string.Empty;
        }
    }
}
