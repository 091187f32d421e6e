// Stand-in for the parser COM server (SPELPARSERMODLib.SpelParserClass, declared in 002 as a ComImport class
// that Mono cannot create): checks and colours program lines, compiles a .prg into a plain .obj beside it, and
// answers the symbol queries from the project files in the current directory. Only the members the program
// calls. It holds no word list of the language: lines are split into comments ('), strings ("), numbers and
// words; the only words it reads are the ones the program's own code writes (Function, Fend, Global, Preserve,
// ByRef, As) and the type names of beldaNor.EDataType. IsKeyword answers true for those words only, with no help topic.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using beldaNor;

namespace SPELPARSERMODLib
{
    public class SpelParserClass
    {
        // Error numbers of this stand-in: the controller's (syntax error, file not found, argument out of range), which have its messages.
        const int ERR_STRING = 2001, ERR_PAREN = 2001, ERR_FUNCTION = 2001, ERR_ORDER = 2001, ERR_FILE = 2005, ERR_COUNT = 2007;
        static readonly string[] Words = { "Function", "Fend", "Global", "Preserve", "ByRef", "As" };
        // Colours (the editor's colour numbers) of comments, strings and numbers; words stay plain.
        const int COMMENT_COLOR = 2, STRING_COLOR = 5, NUMBER_COLOR = 1;
        static readonly Regex Token = new Regex(@"\G(?:(?<c>'.*)|(?<s>""[^""]*""?)|(?<n>(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?)|(?<w>[A-Za-z_]\w*\$?)|(?<p>.))");
        static readonly Regex PointLabel = new Regex(@"^Point\d+/Label=(.+)$", RegexOptions.IgnoreCase);
        static readonly Regex ProgramFile = new Regex(@"^ProgramFile(?:(\d+)/Name|Count)=(.+)$", RegexOptions.IgnoreCase);

        string m_dir = Environment.CurrentDirectory;
        int m_maxPointFiles = 100;
        // The project's include and point files as last set; null until set (then all of the folder's files count).
        string[] m_includeFiles, m_pointFiles;

        public int ErrorColor { get; set; } = 4;
        public string ErrLabelFile { get; set; } = "";
        public string EmulatedVersion2 { get; set; } = "";

        public event _ISpelParserEvents_CompilingEventEventHandler CompilingEvent;
        public event _ISpelParserEvents_CompileDoneEventEventHandler CompileDoneEvent;

        class Tok { public char Kind; public string Text; }
        class Param { public string Name; public int Type, Kind; }
        class Func { public string Name, File; public int Line; public List<Param> Params; }
        class Var { public int Scope, Type, Line; public string Context, Name, File; }

        public bool SetCurrentDirectory(string pathName)
        {
            m_dir = Local(pathName);
            return Directory.Exists(m_dir);
        }

        public void ResetParser2(int MaxPtsFiles)
        {
            m_maxPointFiles = MaxPtsFiles;
        }

        public int SetIncludeFiles2(int fileNum, object fileNames)
        {
            return SetFiles(fileNum, fileNames, int.MaxValue, ref m_includeFiles);
        }

        public int SetPointFiles2(int fileNum, object fileNames)
        {
            return SetFiles(fileNum, fileNames, m_maxPointFiles, ref m_pointFiles);
        }

        static int SetFiles(int fileNum, object fileNames, int max, ref string[] files)
        {
            string[] names = fileNames as string[] ?? new string[0];
            if (fileNum < 0 || fileNum > names.Length)
                return ERR_FILE;
            if (fileNum > max)
                return ERR_COUNT;
            files = names.Take(fileNum).ToArray();
            return 0;
        }

        // status is SPEL_KWID_KEYWORD for a word the parser reads; it knows no help topics, so helpID and helpIDf are 0.
        public bool IsKeyword(string word, out int status, out int helpID, out int helpIDf)
        {
            List<Tok> code = Code(word ?? "");
            bool known = code.Count == 1 && (TypeOf(code, 0) != 0 || Words.Any(w => Is(code, 0, w)));
            status = known ? (int)SpelKeywordTypeID.SPEL_KWID_KEYWORD : 0;
            helpID = helpIDf = 0;
            return known;
        }

        public int CheckSyntax(string lineIn, string fileName, int lineNum, out string lineOut, out string colorLineOut)
        {
            List<Tok> toks;
            int err = Check(lineIn ?? "", out toks);
            lineOut = lineIn;
            colorLineOut = Colour(lineIn ?? "", toks, err);
            return err;
        }

        public int CheckSyntax2(string lineIn, string fileName, int lineNum, out string lineOut, out string colorLineOut, out bool bChanged)
        {
            int err = CheckSyntax(lineIn, fileName, lineNum, out lineOut, out colorLineOut);
            bChanged = Declares(Code(lineIn ?? ""));
            return err;
        }

        public int CheckIncSyntax2(string lineIn, string fileName, int lineNum, out string lineOut, out string colorLineOut, out bool bChanged)
        {
            return CheckSyntax2(lineIn, fileName, lineNum, out lineOut, out colorLineOut, out bChanged);
        }

        // A breakpoint can stand on a line with code that is not a declaration.
        public bool IsValidLine2(string lineStr, out bool bValidLine)
        {
            List<Tok> code = Code(lineStr ?? "");
            int scope, type, start;
            bValidLine = code.Count > 0 && !Declaration(code, false, out scope, out type, out start);
            return true;
        }

        // Checks every line; the first error stops it. CompilingEvent reports each line before it is checked
        // (a handler may set pbStop to true to abort), so the line of an error is the last one reported;
        // CompileDoneEvent gives the file and the error number (0 when it compiled). On success the checked
        // source is written as <name>.obj beside the source.
        public bool Compile(string fileName)
        {
            string path = Path.Combine(m_dir, Local(fileName));
            int err = File.Exists(path) ? 0 : ERR_FILE;
            string[] lines = err == 0 ? File.ReadAllLines(path) : new string[0];
            bool inFunction = false;
            for (int n = 1; n <= lines.Length && err == 0; n++)
            {
                object stop = false;
                CompilingEvent?.Invoke(lines[n - 1], n * 100 / lines.Length, n, lines.Length, ref stop);
                if (stop is bool && (bool)stop)
                    return false;
                List<Tok> toks;
                err = Check(lines[n - 1], out toks);
                List<Tok> code = toks.Where(t => t.Kind != 'c' && t.Text.Trim() != "").ToList();
                if (err == 0 && Is(code, 0, "Function"))
                    err = inFunction ? ERR_ORDER : 0;
                if (err == 0 && Is(code, 0, "Fend"))
                    err = inFunction ? 0 : ERR_ORDER;
                inFunction = Is(code, 0, "Function") || inFunction && !Is(code, 0, "Fend");
                if (err == 0 && n == lines.Length && inFunction)
                    err = ERR_ORDER;
            }
            if (err == 0)
                File.WriteAllLines(Path.ChangeExtension(path, ".obj"), lines);
            CompileDoneEvent?.Invoke(path, err);
            return err == 0;
        }

        // No earlier language version is emulated.
        public bool GetEmulateVersionList(out int numOfVers, ref object verList)
        {
            numOfVers = 0;
            verList = new string[0];
            return true;
        }

        // The labels of the named point file, or of all point files (*.pts) when it names none; vbAddFlag
        // adds them to the list passed in.
        public bool GetEnumPointLabel(string pointFileName, bool vbAddFlag, out int NumOfLabel, ref object Labels)
        {
            string named = string.IsNullOrEmpty(pointFileName) ? "" : Path.Combine(m_dir, Local(pointFileName));
            IEnumerable<string> files = File.Exists(named) ? new[] { named } : Listed(m_pointFiles, ".pts").Take(m_maxPointFiles);
            List<string> labels = vbAddFlag && Labels is string[] ? new List<string>((string[])Labels) : new List<string>();
            foreach (string file in files)
                foreach (string line in File.ReadAllLines(file))
                {
                    Match m = PointLabel.Match(line.Trim());
                    if (m.Success)
                        labels.Add(m.Groups[1].Value);
                }
            NumOfLabel = labels.Count;
            Labels = labels.ToArray();
            return true;
        }

        public bool GetEnumVariableNames(int scopeID, string context, out int numOfVar, ref object varNames)
        {
            string[] names = Vars(scopeID, context).Select(v => v.Name).ToArray();
            numOfVar = names.Length;
            varNames = names;
            return true;
        }

        // varID is the variable's place among those of its scope and context.
        public bool GetVariableNameInfo(int scopeID, string context, string varName, out int varID, out int varType, out string fileName, out int lineNumber)
        {
            List<Var> vars = Vars(scopeID, context);
            varID = vars.FindIndex(v => string.Equals(v.Name, varName, StringComparison.OrdinalIgnoreCase));
            Var found = varID >= 0 ? vars[varID] : null;
            varType = found?.Type ?? 0;
            fileName = found?.File;
            lineNumber = found?.Line ?? 0;
            return found != null;
        }

        public bool GetFunctionNameInfo(string funcName, out int funcID, out string fileName, out int lineNumber, out int paramNum, out object paramInfo)
        {
            funcID = Functions().FindIndex(f => string.Equals(f.Name, funcName, StringComparison.OrdinalIgnoreCase)) + 1;
            string name;
            return GetFunctionIdInfo(funcID, out name, out fileName, out lineNumber, out paramNum, out paramInfo);
        }

        public bool GetFunctionNameInfo2(string funcName, out int funcID, out string fileName, out int lineNumber, out int paramNum, out object paramInfo)
        {
            return GetFunctionNameInfo(funcName, out funcID, out fileName, out lineNumber, out paramNum, out paramInfo);
        }

        // Function IDs count from 1 over the Function lines of the project's program files, the files taken in
        // the order of their names (ignoring case). paramInfo holds one 89-byte record per parameter: the
        // name (65 bytes, zero-terminated ASCII), its type, its kind (0 by value, 1 ByRef, 2 ByRef array)
        // and four zero Int32s.
        public bool GetFunctionIdInfo(int funcID, out string funcName, out string fileName, out int lineNumber, out int paramNum, out object paramInfo)
        {
            List<Func> funcs = Functions();
            Func f = funcID >= 1 && funcID <= funcs.Count ? funcs[funcID - 1] : null;
            funcName = f?.Name;
            fileName = f?.File;
            lineNumber = f?.Line ?? 0;
            paramNum = f?.Params.Count ?? 0;
            paramInfo = null;
            if (paramNum > 0)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                foreach (Param p in f.Params)
                {
                    byte[] name = new byte[65];
                    Encoding.ASCII.GetBytes(p.Name, 0, Math.Min(p.Name.Length, 64), name, 0);
                    bw.Write(name);
                    foreach (int value in new[] { p.Type, p.Kind, 0, 0, 0, 0 })
                        bw.Write(value);
                }
                paramInfo = ms.ToArray();
            }
            return f != null;
        }

        // The line's error: an unterminated string, unbalanced parentheses, a Function with no name or a
        // Fend with more on its line.
        int Check(string line, out List<Tok> toks)
        {
            toks = Lex(line);
            int depth = 0, err = 0;
            foreach (Tok t in toks)
            {
                if (t.Kind == 's' && (t.Text.Length < 2 || t.Text[t.Text.Length - 1] != '"'))
                    return ERR_STRING;
                depth += t.Text == "(" ? 1 : t.Text == ")" ? -1 : 0;
                if (depth < 0)
                    err = ERR_PAREN;
            }
            List<Tok> code = toks.Where(t => t.Kind != 'c' && t.Text.Trim() != "").ToList();
            if (err == 0 && depth != 0)
                err = ERR_PAREN;
            if (err == 0 && Is(code, 0, "Function") && (code.Count < 2 || code[1].Kind != 'w'))
                err = ERR_FUNCTION;
            if (err == 0 && Is(code, 0, "Fend") && code.Count > 1)
                err = ERR_FUNCTION;
            return err;
        }

        string Colour(string line, List<Tok> toks, int err)
        {
            if (err != 0)
                return string.Format("`cf{0:d} {1}`cf0 ", ErrorColor, line);
            StringBuilder sb = new StringBuilder();
            foreach (Tok t in toks)
            {
                int colour = t.Kind == 'c' ? COMMENT_COLOR : t.Kind == 's' ? STRING_COLOR : t.Kind == 'n' ? NUMBER_COLOR : 0;
                sb.Append(colour == 0 ? t.Text : string.Format("`cf{0:d} {1}`cf0 ", colour, t.Text));
            }
            return sb.ToString();
        }

        static List<Tok> Lex(string line)
        {
            List<Tok> toks = new List<Tok>();
            for (Match m = Token.Match(line); m.Success && m.Length > 0; m = Token.Match(line, m.Index + m.Length))
                toks.Add(new Tok { Kind = "csnwp".First(k => m.Groups[k.ToString()].Success), Text = m.Value });
            return toks;
        }

        static List<Tok> Code(string line)
        {
            return Lex(line).Where(t => t.Kind != 'c' && t.Text.Trim() != "").ToList();
        }

        static bool Is(List<Tok> code, int i, string word)
        {
            return i < code.Count && code[i].Kind == 'w' && string.Equals(code[i].Text, word, StringComparison.OrdinalIgnoreCase);
        }

        static int TypeOf(List<Tok> code, int i)
        {
            EDataType type;
            return i < code.Count && code[i].Kind == 'w' && Enum.TryParse(code[i].Text, true, out type) ? (int)type : 0;
        }

        static bool Declares(List<Tok> code)
        {
            int scope, type, start;
            return Is(code, 0, "Function") || Declaration(code, false, out scope, out type, out start);
        }

        // [Global [Preserve]] <type> name[, name ...]: the scope, the type and where the names start.
        static bool Declaration(List<Tok> code, bool inFunction, out int scope, out int type, out int start)
        {
            int i = Is(code, 0, "Global") ? (Is(code, 1, "Preserve") ? 2 : 1) : 0;
            start = i + 1;
            scope = i == 2 ? EnumVarNamesConstants.VAR_GLOBALPRESERVED : i == 1 ? EnumVarNamesConstants.VAR_GLOBAL
                : inFunction ? EnumVarNamesConstants.VAR_LOCAL : EnumVarNamesConstants.VAR_MODULE;
            type = TypeOf(code, i);
            return type != 0 && code.Count > i + 1 && code[i + 1].Kind == 'w';
        }

        string Local(string path)
        {
            return Path.DirectorySeparatorChar == '/' && path != null ? path.Replace('\\', '/') : path;
        }

        IEnumerable<string> ProjectFiles(string ext)
        {
            return (Directory.Exists(m_dir) ? Directory.GetFiles(m_dir) : new string[0])
                .Where(f => string.Equals(Path.GetExtension(f), ext, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase);
        }

        // The program files the folder's project file (.sprj) lists (its first ProgramFileCount names), in the order of
        // their names (ignoring case); all of the folder's .prg files when it holds no project file.
        IEnumerable<string> ProgramFiles()
        {
            string[] projects = Directory.Exists(m_dir) ? Directory.GetFiles(m_dir, "*.sprj") : new string[0];
            if (projects.Length == 0)
                return ProjectFiles(".prg");
            return projects.SelectMany(p =>
            {
                List<Match> keys = File.ReadAllLines(p).Select(l => ProgramFile.Match(l)).Where(m => m.Success).ToList();
                int count = keys.Where(m => !m.Groups[1].Success).Select(m => int.Parse(m.Groups[2].Value)).FirstOrDefault();
                return keys.Where(m => m.Groups[1].Success && int.Parse(m.Groups[1].Value) <= count).Select(m => m.Groups[2].Value.Trim());
            }).Select(n => Path.Combine(m_dir, Local(n))).Where(File.Exists).OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase);
        }

        IEnumerable<string> Listed(string[] names, string ext)
        {
            return names == null ? ProjectFiles(ext) : names.Select(n => Path.Combine(m_dir, Local(n))).Where(File.Exists);
        }

        List<Func> Functions()
        {
            List<Func> funcs = new List<Func>();
            List<Var> vars = new List<Var>();
            Scan(funcs, vars);
            return funcs;
        }

        List<Var> Vars(int scopeID, string context)
        {
            List<Var> vars = new List<Var>();
            Scan(new List<Func>(), vars);
            return vars.FindAll(v => v.Scope == scopeID && (v.Context == null
                || string.Equals(v.Context, Path.GetFileName(Local(context ?? "")), StringComparison.OrdinalIgnoreCase)));
        }

        // Functions with their parameters, and declared variables: Global, Global Preserve, local to a
        // Function (context: its name) or module (context: the file name).
        void Scan(List<Func> funcs, List<Var> vars)
        {
            foreach (string path in ProgramFiles().Concat(Listed(m_includeFiles, ".inc")))
            {
                string file = Path.GetFileName(path), func = null;
                string[] lines = File.ReadAllLines(path);
                for (int n = 1; n <= lines.Length; n++)
                {
                    List<Tok> code = Code(lines[n - 1]);
                    int scope, type, start;
                    if (Is(code, 0, "Function") && code.Count > 1)
                    {
                        func = code[1].Text;
                        funcs.Add(new Func { Name = func, File = file, Line = n, Params = Params(code) });
                    }
                    else if (Is(code, 0, "Fend"))
                        func = null;
                    else if (Declaration(code, func != null, out scope, out type, out start))
                    {
                        int depth = 0;
                        for (int i = start; i < code.Count; i++)
                        {
                            if ((i == start || depth == 0 && code[i - 1].Text == ",") && code[i].Kind == 'w')
                                vars.Add(new Var { Scope = scope, Type = type, Line = n, File = file, Name = code[i].Text,
                                    Context = scope == EnumVarNamesConstants.VAR_LOCAL ? func : scope == EnumVarNamesConstants.VAR_MODULE ? file : null });
                            depth += code[i].Text == "(" ? 1 : code[i].Text == ")" ? -1 : 0;
                        }
                    }
                }
            }
        }

        // Function name(p, ByRef q, r() As <type>, ...): a parameter without As takes String for a
        // name ending in $.
        static List<Param> Params(List<Tok> code)
        {
            List<Param> list = new List<Param>();
            Param p = null;
            for (int i = 3; i < code.Count && code.Count > 2 && code[2].Text == "("; i++)
            {
                if (p == null && Is(code, i, "ByRef"))
                    list.Add(p = new Param { Kind = 1 });
                else if (p == null && code[i].Kind == 'w')
                    list.Add(p = new Param());
                if (p != null && p.Name == null && code[i].Kind == 'w' && !Is(code, i, "ByRef"))
                {
                    p.Name = code[i].Text;
                    p.Type = p.Name.EndsWith("$") ? (int)EDataType.String : 0;
                }
                else if (p != null && code[i].Text == "(" && p.Kind == 1)
                    p.Kind = 2;
                else if (p != null && Is(code, i, "As"))
                    p.Type = TypeOf(code, i + 1);
                else if (code[i].Text == "," || code[i].Text == ")" && code[i - 1].Text != "(")
                    p = null;
            }
            return list;
        }
    }
}
