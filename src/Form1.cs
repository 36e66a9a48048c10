/*
 * Runs a two-team Othello game played through live-stream comments: viewers join a team with a
 * comment such as "名前@参加" and vote for a square with one such as "C4@石". Comments come in through
 * nicoLive's OnComment event and are moved onto the UI thread, where GotComment updates the member
 * lists and the vote state shared with the rest of the form (opinionIdList, opinionPosList,
 * opinionDics, opinionPoint, opinionPosNum). timer1_Tick is a state machine over ProcessState.
 * Each tick it uses the votes and the nextTime deadline to decide when ProcessFieldStone places a
 * stone, then calls ProcessCandidateStone to find the other team's legal squares and choose the
 * next phase. When neither side can move, a Judgment sub-state machine sorts the stones step by
 * step and counts them, and bufferedCanvas1_Paint only reads this shared state to draw the board,
 * panels, countdown and result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using NicoLiveLib;

namespace NicoOthello
{
    public partial class Form1 : Form
    {
        #region 定数定義

        /// <summary>
        /// Drawn as the title text on the canvas; _version is drawn under it and is also joined
        /// into programName for the window caption.
        /// </summary>
        private const string _program = "NicoOthello";
        private const string _version = "Ver.1.0.0";

        // プログラム名
        private const string programName = "NicoOthello " + _version;

        #endregion

        #region メンバ変数・プロパティ

        /// <summary>
        /// Phases of the state machine in timer1_Tick; every A member has a B mirror, where A plays
        /// stone value 1 and B plays 2. Count collects votes until the decSeconds deadline, Wait
        /// gives waitSeconds of grace when nobody voted, Pass shows a pass for passSeconds, and
        /// Auto plays the single legal square after passSeconds. Process runs after a stone is down
        /// and picks the opponent's next phase.
        /// </summary>
        private enum ProcessState
        {
            CountA,    // 集約中(A)
            WaitA,     // 0票の時、即決待ち(A)
            PassA,     // パス待ち(A)
            AutoA,     // 残り１の自動打ち(A)
            ProcessA,  // 自動打ち(A)

            CountB,    // 集約中(B)
            WaitB,     // 0票の時、即決待ち(B)
            PassB,     // パス待ち(B)
            AutoB,     // 残り１の自動打ち(B)
            ProcessB,  // 自動打ち(B)

            Judgment,  // 集計命令受付後
            None,      // 未定義（初期化状態）
        }

        /// <summary>
        /// Signature used with Control.Invoke so that GotComment runs on the UI thread with the
        /// received Chat.
        /// </summary>
        private delegate void OnCommandDelegate(Chat chat);

        /// <summary>
        /// Comment source. It starts as a NicoLive and button3_Click replaces it with a
        /// NicoLiveDebugger, so every use reads this field instead of keeping its own reference.
        /// </summary>
        NicoLiveBase nicoLive;
        /// <summary>
        /// Shared random source for PositionNoncommittally, which picks a square when a team casts
        /// no vote at all.
        /// </summary>
        Random rnd = new Random();

        /// <summary>
        /// These defaults are overwritten from the numeric controls each time a game is started in
        /// checkBox1_CheckedChanged. All are whole seconds added to DateTime.Now to set nextTime.
        /// </summary>
        private int decSeconds = 30;  // 置く時間
        private int waitSeconds = 5;  // 待ち時間
        private int passSeconds = 4;  // 置ける所がない時の待ち
        private int resSeconds = 3;   // 結果算出開始までの待ち

        /// <summary>
        /// Incremented once per new member and reset only by button1_Click. Its parity picks the
        /// team, so joins alternate A, B, A, B and each team can hold at most 16 of the 32 seats.
        /// </summary>
        private int playerCount = 0;        // 参加人数(32人まで)
        /// <summary>
        /// idListA and nameListA are parallel: index i holds the same member's user ID and
        /// nickname, and the paint code relies on that pairing to number and label rows. The B
        /// lists follow the same rule.
        /// </summary>
        List<string> idListA = new List<string>(32);    // 参加者IDリスト
        List<string> idListB = new List<string>(32);    // 参加者IDリスト
        List<string> nameListA = new List<string>(32);    // ゲーム参加者ニックネーム
        List<string> nameListB = new List<string>(32);    // ゲーム参加者ニックネーム

        // 画像
        Bitmap backImage;
        /// <summary>
        /// Images loaded in the constructor. Any of them stays null if loading throws, and Paint
        /// returns early while backImage is null.
        /// </summary>
        Bitmap blackImage;
        Bitmap whiteImage;
        Bitmap whiteRedImage;
        Bitmap blackRedImage;
        Bitmap whiteWinImage;
        Bitmap blackWinImage;

        // 石サイズ
        Size stoneSize = new Size(22, 22);

        // フォント
        Font memberFont = new Font("ＭＳ　ゴシック", 8.0f, FontStyle.Bold);

        /// <summary>
        /// counterFont draws the large countdown digits, winFont the final score and messageFont
        /// the status and phase messages; memberFont is shared by member rows, vote labels, square
        /// labels and the version text.
        /// </summary>
        Font counterFont = new Font("ＭＳ　ゴシック", 24.0f, FontStyle.Regular);

        Font programFont = new Font("ＭＳ　Ｐゴシック", 16.0f, FontStyle.Bold);

        Font messageFont = new Font("ＭＳ　Ｐゴシック", 16.0f, FontStyle.Regular);

        Font winFont = new Font("ＭＳ　ゴシック", 22.0f, FontStyle.Bold);

        // ブラシ
        SolidBrush lastBrush = new SolidBrush(Color.FromArgb(128, 0, 0, 255));
        /// <summary>
        /// Semi-transparent red fill drawn under each legal square while the team on turn has two
        /// or more choices. candidateBrush03 is the blue fill used instead when exactly one square
        /// is legal.
        /// </summary>
        SolidBrush candidateBrush00 = new SolidBrush(Color.FromArgb(128, 255, 0, 0));
        SolidBrush candidateBrush01 = new SolidBrush(Color.FromArgb(192, 255, 255, 255));
        SolidBrush candidateBrush02 = new SolidBrush(Color.FromArgb(128, 0, 0, 0));
        SolidBrush candidateBrush03 = new SolidBrush(Color.FromArgb(128, 0, 0, 255));

        // ペン
        Pen lastPen = new Pen(Color.Blue, 2);
        /// <summary>
        /// Frames the panel of the team on turn, and on the result screen the winning team's panel.
        /// </summary>
        Pen turnPen = new Pen(Color.Red, 4);

        /// <summary>
        /// Board indexed [x, y], with x the column A–H (0–7) and y the row 1–8 (0–7). 0 is empty, 1
        /// is team A (drawn with the white image) and 2 is team B (drawn black), so 3 - value gives
        /// the opponent's value.
        /// </summary>
        int[,] stoneField = new int[8, 8];          // 座標 及び 石(24*24)の状態値
        /// <summary>
        /// 1 marks an empty square where processingTeam may legally play and 0 marks any other
        /// square. ProcessCandidateStone rebuilds it, and it is cleared at game start and in
        /// Judgment.Init; votes and ProcessFieldStone accept only squares marked 1.
        /// </summary>
        int[,] stoneCandidate = new int[8, 8];          // 座標 及び 石(24*24)候補の状態値
        /// <summary>
        /// Number of 1 cells in stoneCandidate after the last ProcessCandidateStone call. The
        /// canvas uses 2 or more to show votable squares and exactly 1 to show the automatic
        /// square.
        /// </summary>
        int candidateNum = 0;           // 石置き候補数
        /// <summary>
        /// Stone value allowed to be placed. ProcessCandidateStone sets it, and ProcessFieldStone
        /// refuses any other value.
        /// </summary>
        int processingTeam = 1;           // 石置き中のチーム

        /// <summary>
        /// Set by ProcessFieldStone and circled on the canvas once turnNumber is above 1.
        /// </summary>
        Point lastPoint = new Point();   // 最後に置いた石の座標

        /// <summary>
        /// Set to 1 when a game starts and increased at every hand-over, passes included, so it
        /// counts turns rather than stones.
        /// </summary>
        int turnNumber = 0;           // 手数

        /// <summary>
        /// Stone totals drawn at the top of the board. timer1_Tick refreshes only the moving team's
        /// total each tick, and Judgment.Count refreshes both at the end.
        /// </summary>
        int stoneNumberA = 0;
        int stoneNumberB = 0;

        /// <summary>
        /// Column letters indexed by x, used to label legal squares; y + 1 gives the row digit, so
        /// x = 2, y = 4 is labelled C5.
        /// </summary>
        string[] posArray = { "A", "B", "C", "D", "E", "F", "G", "H" };

        /// <summary>
        /// Stays None until a game is started. timer1_Tick changes it only while checkBox1 is
        /// checked.
        /// </summary>
        ProcessState processState = ProcessState.None;    // 処理状態

        /// <summary>
        /// A single deadline shared by all phases. Each phase sets it to DateTime.Now plus its own
        /// wait and later compares it with DateTime.Now, and the canvas countdown is computed from
        /// it.
        /// </summary>
        DateTime nextTime;   // 経過待時間設定値
        
        /// <summary>
        /// Sub-states of ProcessState.Judgment. Init clears voting data and starts a resSeconds
        /// wait, Wait lets that delay run out, Count does one JudgementSort step every 0.25 s until
        /// nothing moves, and Result holds the final counts for drawing. None means no judgment is
        /// running.
        /// </summary>
        private enum JudgementState
        {
            Init = 0,

            Wait = 1,

            Count = 2,

            Result = 3,

            None = 4,
        }

        private JudgementState judgementState = JudgementState.None;    // 集計処理状態


        /// <summary>
        /// opinionIdList and opinionPosList are parallel and are appended together once per
        /// accepted vote: entry j is the voter and the square they chose. The ID list also stops a
        /// member from voting twice in one turn, and the order of the position list breaks ties in
        /// PositionFromOpinion.
        /// </summary>
        private List<string> opinionIdList = new List<string>(32);    // 要望判定後の判定者ID
        private List<string> opinionPosList = new List<string>(32);    // 要望判定後の指定場所
        /// <summary>
        /// Vote tally per square label such as "C4". It is cleared at every hand-over together with
        /// the two lists.
        /// </summary>
        private Dictionary<string, int> opinionDics = new Dictionary<string, int>(32);    // 要望判定
        /// <summary>
        /// opinionPoint is the square currently leading, or in the Auto phases the single legal
        /// square. opinionPosStr is its label and opinionPosNum its vote count, which the Count
        /// phases compare with half the team size.
        /// </summary>
        private Point opinionPoint = new Point();     // 要望場所
        private string opinionPosStr = "A1";    // 要望場所
        private int opinionPosNum = 0;       // 要望の数

        /// <summary>
        /// 投票判定用(A1 - H8)
        /// </summary>
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"([A-H][1-8]|[1-8][A-H])", System.Text.RegularExpressions.RegexOptions.Compiled);

        /// <summary>
        /// コメント画面
        /// </summary>
        CommentForm comForm;

        /// <summary>
        /// 初回表示フォーム
        /// </summary>
        bool isFirstDispForm = true;

        /// <summary>
        /// Set only by JudgementCount, from stone values 1 and 2 respectively, and read by the
        /// result screen to pick the winner.
        /// </summary>
        private int whiteCount = 0; // 白をカウント

        private int blackCount = 0; // 黒をカウント


        #endregion

        /// <summary>
        /// Builds the controls, the starting board, the images, the comment source and the comment
        /// window. An image load failure is reported in a message box and construction goes on.
        /// </summary>
        public Form1()
        {
            // Must run before SetStoneField, which reads checkBox3. The designer creates that box
            // already checked, so the first board includes the wall stones.
            InitializeComponent();

            this.Text = programName;
            this.DoubleBuffered = true;

            // 盤面の初期化
            this.SetStoneField();

            // オセロの画像
            try
            {
                // Paths are relative to the executable's folder. If a file is missing the Bitmap
                // constructor throws, and the images after it in this block are not loaded.
                this.backImage = new Bitmap(Application.StartupPath + @"/image/back.png");
                this.blackImage = new Bitmap(Application.StartupPath + @"/image/black.png");
                // Pure green (0, 255, 0) pixels become transparent so the round stones can be
                // drawn over the board image.
                this.blackImage.MakeTransparent(Color.FromArgb(0, 255, 0));
                this.whiteImage = new Bitmap(Application.StartupPath + @"/image/white.png");
                this.whiteImage.MakeTransparent(Color.FromArgb(0, 255, 0));

                this.blackRedImage = new Bitmap(Application.StartupPath + @"/image/back_black_red.png");
                this.whiteRedImage = new Bitmap(Application.StartupPath + @"/image/back_white_red.png");

                this.blackWinImage = new Bitmap(Application.StartupPath + @"/image/win_black.png");
                this.whiteWinImage = new Bitmap(Application.StartupPath + @"/image/win_white.png");
            }
            catch (Exception ex)
            {
                // Shows the full exception text. Afterwards backImage may be null, and then the
                // canvas skips drawing altogether.
                MessageBox.Show(ex.ToString());
            }

            // ニコ生ラッパーライブラリ
            this.nicoLive = new NicoLive();
            // Stream comments reach the game only through this handler. button3_Click subscribes
            // the same handler on its debugger replacement.
            this.nicoLive.OnComment += new CommentEventHandler(nicoLive_OnComment);

            // 全部表示用フォーム
            this.comForm = new CommentForm();
            // The first time the window is shown, checkBox5_CheckedChanged sizes it and places it
            // beside this form.
            this.isFirstDispForm = true;
            // Keeps checkBox5 in step when the comment window is hidden by some means other than
            // the checkbox.
            this.comForm.VisibleChanged += new EventHandler(comForm_VisibleChanged);

            // 裏メニューボタンの非表示化
            this.panel3.Visible = false;
        }

        /// <summary>
        /// 表示切替
        /// </summary>
        private void comForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!comForm.Visible)
            {
                this.checkBox5.Checked = false;
            }
        }

        /// <summary>
        /// コメントイベント受信
        /// </summary>
        private void nicoLive_OnComment(object sender, CommentEventArgs e)
        {
            try
            {
                // Control.Invoke blocks the calling thread until GotComment has run on the UI
                // thread, so comment handling does not run alongside the timer or paint handlers.
                // If the form is already disposed, Invoke throws ObjectDisposedException, which is
                // swallowed, so comments arriving during shutdown are dropped.
                this.Invoke(new OnCommandDelegate(GotComment), new object[] { e.Chat });
            }
            catch (ObjectDisposedException)
            {
            }
        }

        #region DB関連

        /// <summary>
        /// データベース作成
        /// </summary>
        /// <param name="liveInfo">ライブ情報</param>
        private void CreateDatabese(LiveInfo liveInfo)
        {
        }

        private void CloseDatabase()
        {
        }
        #endregion

        /// <summary>
        /// 新しいメッセージが届いたら実行
        /// </summary>
        /// <param name="chat"></param>
        private void GotComment(Chat chat)
        {
            // Every comment is passed to the comment window at the end with a colour that records
            // what it did. Black is a plain comment, red or blue is a new A or B member, pink or
            // light blue is a renamed member, blue is any stone command, and MediumVioletRed or
            // Indigo is an accepted A or B vote.
            Color color = Color.Black;

            // プレミアムフラグ
            int premium = chat.Premium;

            // ユーザーID
            string userId = chat.UserId;

            // 内容
            string message = chat.Message;

            // Commands are parsed only while registration (checkBox2) is on, so turning it off
            // also stops votes from being collected during a game.
            if (this.checkBox2.Checked)
            {
                if (message.Contains("@") || message.Contains("＠"))
                {
                    // Splits on both the ASCII and the full-width at sign. data[0] is the text
                    // before the first sign and data[1] the text right after it, so "名前@参加" gives
                    // the name "名前" and the command "参加"; any text after a second sign is ignored.
                    string[] data = message.Split('@', '＠');
                    if (data.Length >= 2)
                    {
                        // @の後
                        string option = Strings.StrConv(data[1], VbStrConv.Narrow, 0).ToLower();
                        switch (option)
                        {
                            case "e":
                            case "参加":
                                /// プレイヤー登録
                                bool joined = false;
                                // A user already in either team only has the nickname replaced.
                                // joined stops them from being added again, and the rename also
                                // happens when all 32 seats are taken.
                                if (idListA.Contains(userId))
                                {
                                    for (int i = 0; i < idListA.Count; i++)
                                    {
                                        if (idListA[i] == userId)
                                        {
                                            color = Color.Pink;

                                            // ニックネームを書き換え
                                            this.nameListA[i] = data[0];
                                            joined = true;
                                            break;
                                        }
                                    }
                                }
                                else if (idListB.Contains(userId))
                                {
                                    for (int i = 0; i < idListB.Count; i++)
                                    {
                                        if (idListB[i] == userId)
                                        {
                                            color = Color.LightBlue;

                                            // ニックネームを書き換え
                                            this.nameListB[i] = data[0];
                                            joined = true;
                                            break;
                                        }
                                    }
                                }

                                // New users are seated while fewer than 32 have joined. The parity
                                // of playerCount before the increment picks the team, so the 1st,
                                // 3rd and 5th joiners go to A and the 2nd and 4th to B.
                                if (this.playerCount < 32 && !joined)
                                {
                                    if (this.playerCount % 2 == 0)
                                    {
                                        this.idListA.Add(userId);       // のニコ生用
                                        this.nameListA.Add(data[0]);    // ユーザーニックネーム
                                        color = Color.Red;
                                        this.playerCount++;
                                    }
                                    else
                                    {
                                        this.idListB.Add(userId);       // のニコ生用
                                        this.nameListB.Add(data[0]);    // ユーザーニックネーム
                                        color = Color.Blue;
                                        this.playerCount++;
                                    }
                                }

                                // Repaints so that the new or renamed member appears at once
                                // instead of on the next timer tick.
                                this.bufferedCanvas1.Invalidate();
                                break;

                            // Votes take the square from the text before the at sign, so "c4@s"
                            // and "４Ｃ＠石" both vote for C4.
                            case "s":
                            case "石":
                                color = Color.Blue;

                                // 意見収集
                                if (this.processState == ProcessState.CountA || this.processState == ProcessState.WaitA)
                                {
                                    if (this.idListA.Contains(userId) && !this.opinionIdList.Contains(userId))
                                    {
                                        // Narrowing and upper-casing let the regex accept
                                        // full-width and lower-case input. Match takes the first
                                        // coordinate found anywhere in the text.
                                        string itemStr = Strings.StrConv(data[0], VbStrConv.Narrow, 0).ToUpper();
                                        System.Text.RegularExpressions.Match m = regex.Match(itemStr);
                                        if (m.Success)
                                        {
                                            string pos = m.Captures[0].Value;

                                            // A digit-first match such as "4C" is swapped to "C4",
                                            // so pos[0] is always the letter and pos[1] the digit.
                                            if (Char.IsDigit(pos, 0))
                                            {
                                                // 数値 + 英字(数値前提処理) 雑処理なので逆転処理を施す
                                                char[] c = new char[] { pos[1], pos[0] };
                                                pos = new string(c);
                                            }

                                            // Character arithmetic: 'A' is 65 and '1' is 49, so
                                            // "C4" gives x = 67 - 65 = 2 and y = 52 - 49 = 3. The
                                            // regex keeps both values in 0–7.
                                            int x = (int)pos[0] - 65;
                                            int y = (int)pos[1] - 49;
                                            // Only squares legal for the moving team count. A vote
                                            // for any other square is dropped without using up the
                                            // member's vote.
                                            if (stoneCandidate[x, y] == 1)
                                            {
                                                // ユーザーが重複してないか && 入力範囲内である事
                                                this.opinionIdList.Add(userId);
                                                this.opinionPosList.Add(pos);
                                                color = Color.MediumVioletRed;

                                                if (this.opinionDics.ContainsKey(pos))
                                                {
                                                    this.opinionDics[pos]++;
                                                }
                                                else
                                                {
                                                    this.opinionDics.Add(pos, 1);
                                                }

                                                // Recomputes the leader after every vote. This also
                                                // updates opinionPosNum, which the next CountA tick
                                                // compares with the majority threshold.
                                                this.opinionPoint = this.PositionFromOpinion();
                                                this.bufferedCanvas1.Invalidate();
                                            }
                                        }
                                    }
                                }
                                else if (this.processState == ProcessState.CountB || this.processState == ProcessState.WaitB)
                                {
                                    // Same vote handling for team B. The canvas shows the new vote
                                    // when the timer tick next invalidates it.
                                    if (this.idListB.Contains(userId) && !this.opinionIdList.Contains(userId))
                                    {
                                        string itemStr = Strings.StrConv(data[0], VbStrConv.Narrow, 0).ToUpper();
                                        System.Text.RegularExpressions.Match m = regex.Match(itemStr);
                                        if (m.Success)
                                        {
                                            string pos = m.Captures[0].Value;

                                            if (Char.IsDigit(pos, 0))
                                            {
                                                // 数値 + 英字(数値前提処理) 雑処理なので逆転処理を施す
                                                char[] c = new char[] { pos[1], pos[0] };
                                                pos = new string(c);
                                            }

                                            int x = (int)pos[0] - 65;
                                            int y = (int)pos[1] - 49;
                                            if (stoneCandidate[x, y] == 1)
                                            {
                                                // ユーザーが重複してないか && 入力範囲内である事
                                                this.opinionIdList.Add(userId);
                                                this.opinionPosList.Add(pos);
                                                color = Color.Indigo;

                                                if (this.opinionDics.ContainsKey(pos))
                                                {
                                                    this.opinionDics[pos]++;
                                                }
                                                else
                                                {
                                                    this.opinionDics.Add(pos, 1);
                                                }

                                                this.opinionPoint = this.PositionFromOpinion();
                                            }
                                        }
                                    }
                                }

                                break;
                        }
                    }
                }
            }

            // 運営コメントなら赤くする
            if (premium == 3)
            {
                // Premium value 3 takes precedence over every colour set by the command handling
                // above.
                color = Color.OrangeRed;
            }

            // Every comment is handed to the comment window, whether it was a command or not.
            this.comForm.InsertDatabese(chat, color);
        }

        /// <summary>
        /// Checking starts a fresh game: votes and board are reset and team B's first vote opens.
        /// Unchecking only halts the timer and leaves all state as it was.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Member reset is blocked while a game runs, because the paint and vote code index the
            // member lists.
            this.button1.Enabled = !this.checkBox1.Checked;

            if (this.checkBox1.Checked)
            {
                // 値をセット
                decSeconds = (int)this.numericUpDown2.Value;
                // numericUpDown2, 3, 6 and 4 feed decSeconds, waitSeconds, passSeconds and
                // resSeconds; the designer defaults are 30, 5, 4 and 1 seconds.
                waitSeconds = (int)this.numericUpDown3.Value;
                passSeconds = (int)this.numericUpDown6.Value;
                resSeconds = (int)this.numericUpDown4.Value;
                // The interval is in milliseconds. numericUpDown1 has a minimum of 1, so the timer
                // never gets a zero interval.
                this.timer1.Interval = (int)this.numericUpDown1.Value;

                // 初期化
                this.opinionDics.Clear();
                this.opinionIdList.Clear();
                this.opinionPosList.Clear();
                this.opinionPoint = new Point();
                this.opinionPosNum = 0;

                // A fresh array replaces the board before SetStoneField fills it, so the wall mode
                // in effect at start time decides the layout.
                this.stoneField = new int[8, 8];
                this.SetStoneField();
                this.stoneCandidate = new int[8, 8];

                this.lastPoint = new Point();

                // Both totals are computed once here. After this each tick refreshes only the
                // moving team's total.
                this.stoneNumberA = this.CountStone(1);
                this.stoneNumberB = this.CountStone(2);

                // 一手目(B)
                this.turnNumber = 1;
                // Team B (stone 2) moves first. ProcessCandidateStone marks B's legal squares and
                // sets processingTeam, and turnNumber 1 keeps the last-move ring hidden until a
                // stone is placed.
                this.processingTeam = 2;
                this.ProcessCandidateStone(this.processingTeam);
                this.processState = ProcessState.CountB;
                this.judgementState = JudgementState.None;

                // The first voting deadline is decSeconds from now. The timer is re-enabled
                // because stopping a game switched it off.
                this.nextTime = DateTime.Now.AddSeconds(decSeconds);
                this.timer1.Enabled = true;
            }
            else
            {
                // processState, the board and the member lists keep their values.
                this.timer1.Enabled = false;
            }
        }

        /// <summary>
        /// 石の初期位置の設定
        /// </summary>
        private void SetStoneField()
        {
            // Order matters: the board is cleared, the four centre stones are placed, then wall
            // mode adds the border ring. The centre and border squares do not overlap, so neither
            // step overwrites the other.
            this.ResetStoneField();
            this.SetStoneFieldBase();

            if (this.checkBox3.Checked)
            {
                this.SetStoneField1();
            }
        }

        /// <summary>
        /// 盤面初期化
        /// </summary>
        private void ResetStoneField()
        {
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    this.stoneField[x, y] = 0;
                }
            }
        }

        /// <summary>
        /// 初期配置3
        /// す と す
        /// 非 す 非
        /// す 非 す
        /// </summary>
        private void SetStoneField3()
        {
            // 上下
            stoneField[0, 0] = 1;
            stoneField[1, 0] = 1;
            stoneField[2, 0] = 2;
            stoneField[3, 0] = 2;
            stoneField[4, 0] = 1;
            stoneField[5, 0] = 1;
            stoneField[6, 0] = 2;
            stoneField[7, 0] = 2;
            stoneField[0, 7] = 1;
            stoneField[1, 7] = 1;
            stoneField[2, 7] = 2;
            stoneField[3, 7] = 2;
            stoneField[4, 7] = 1;
            stoneField[5, 7] = 1;
            stoneField[6, 7] = 2;
            stoneField[7, 7] = 2;

            // 左右
            stoneField[0, 1] = 2;
            stoneField[0, 2] = 2;
            stoneField[0, 3] = 1;
            stoneField[0, 4] = 1;
            stoneField[0, 5] = 2;
            stoneField[0, 6] = 2;
            stoneField[7, 1] = 1;
            stoneField[7, 2] = 1;
            stoneField[7, 3] = 2;
            stoneField[7, 4] = 2;
            stoneField[7, 5] = 1;
            stoneField[7, 6] = 1;
        }

        /// <summary>
        /// 初期配置2
        /// す す す 非
        /// す 非 非 非
        /// す 非 非 非
        /// 非 非 非 非
        /// </summary>
        private void SetStoneField2()
        {
            // 上下
            stoneField[0, 0] = 1;
            stoneField[1, 0] = 1;
            stoneField[2, 0] = 1;
            stoneField[3, 0] = 1;
            stoneField[4, 0] = 2;
            stoneField[5, 0] = 2;
            stoneField[6, 0] = 2;
            stoneField[7, 0] = 2;
            stoneField[0, 7] = 2;
            stoneField[1, 7] = 2;
            stoneField[2, 7] = 2;
            stoneField[3, 7] = 2;
            stoneField[4, 7] = 1;
            stoneField[5, 7] = 1;
            stoneField[6, 7] = 1;
            stoneField[7, 7] = 1;

            // 左右
            stoneField[0, 1] = 1;
            stoneField[0, 2] = 1;
            stoneField[0, 3] = 1;
            stoneField[0, 4] = 2;
            stoneField[0, 5] = 2;
            stoneField[0, 6] = 2;
            stoneField[7, 1] = 2;
            stoneField[7, 2] = 2;
            stoneField[7, 3] = 2;
            stoneField[7, 4] = 1;
            stoneField[7, 5] = 1;
            stoneField[7, 6] = 1;
        }

        /// <summary>
        /// す 非 す 非 す 非 す 非
        /// 非 す 非 す 非 す 非 す
        /// す 非 す 非 す 非 す 非
        /// 非 す 非 す 非 す 非 す
        /// す 非 す 非 す 非 す 非
        /// 非 す 非 す 非 す 非 す
        /// す 非 す 非 す 非 す 非
        /// 非 す 非 す 非 す 非 す
        /// </summary>
        private void SetStoneField1()
        {
            // 上下
            stoneField[0, 0] = 1;
            // Fills all 28 border squares as a checkerboard: value 1 where x + y is even and 2
            // where it is odd, e.g. (0,0)=1, (1,0)=2, (7,1)=1. This matches the parity of the four
            // centre stones and gives each colour 14 wall stones.
            stoneField[1, 0] = 2;
            stoneField[2, 0] = 1;
            stoneField[3, 0] = 2;
            stoneField[4, 0] = 1;
            stoneField[5, 0] = 2;
            stoneField[6, 0] = 1;
            stoneField[7, 0] = 2;
            stoneField[0, 7] = 2;
            stoneField[1, 7] = 1;
            stoneField[2, 7] = 2;
            stoneField[3, 7] = 1;
            stoneField[4, 7] = 2;
            stoneField[5, 7] = 1;
            stoneField[6, 7] = 2;
            stoneField[7, 7] = 1;

            // 左右
            stoneField[0, 1] = 2;
            stoneField[0, 2] = 1;
            stoneField[0, 3] = 2;
            stoneField[0, 4] = 1;
            stoneField[0, 5] = 2;
            stoneField[0, 6] = 1;
            stoneField[7, 1] = 1;
            stoneField[7, 2] = 2;
            stoneField[7, 3] = 1;
            stoneField[7, 4] = 2;
            stoneField[7, 5] = 1;
            stoneField[7, 6] = 2;
        }

        /// <summary>
        /// 非 非 非 非
        /// 非 す 非 非
        /// 非 非 す 非
        /// 非 非 非 非
        /// </summary>
        private void SetStoneFieldBase()
        {
            // 基本形
            stoneField[3, 3] = 1;
            // Standard start: (3,3) and (4,4) hold team A's value 1, and (4,3) and (3,4) hold team
            // B's value 2.
            stoneField[4, 3] = 2;
            stoneField[3, 4] = 2;
            stoneField[4, 4] = 1;
        }

        /// <summary>
        /// Advances the game one step per tick, and does nothing until logged in and started. Each
        /// phase switches the timer off on entry and back on at the end, so the interval restarts
        /// after its work. A goto case runs the next phase in the same tick instead of waiting for
        /// another tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.nicoLive.IsLogin)
            {
                if (this.checkBox1.Checked)
                {
                    // A : 1, B : 2
                    if (this.processingTeam == 1)
                    {
                        // Only the moving team's stone count is refreshed each tick.
                        this.stoneNumberA = this.CountStone(1);
                    }
                    else if (this.processingTeam == 2)
                    {
                        this.stoneNumberB = this.CountStone(2);
                    }

                    #region 手番制御

                    switch (this.processState)
                    {
                        case ProcessState.None:
                            break;

                        // Votes decide at once when every team A member has voted, or when the
                        // leading square has more than half as many votes as the team has members.
                        // Otherwise the decSeconds deadline decides.
                        case ProcessState.CountA:
                            // Example with 5 members: 5 / 2 is 2 in integer division, so 3 votes
                            // on one square, or 5 votes spread over several squares, place at
                            // once. With 1 member the threshold is 0, so a single vote places at
                            // once; an empty team never meets either test, because opinionIdList
                            // stays empty and opinionPosNum is 0 after each hand-over.
                            this.timer1.Enabled = false;
                            // 要望数に応じた石を置く処理に移行判定
                            if ((this.opinionIdList.Count > 0 && this.opinionIdList.Count >= this.idListA.Count) || this.opinionPosNum > this.idListA.Count / 2)
                            {
                                // 即時置き
                                Point point = this.PositionFromOpinion();
                                this.ProcessFieldStone(point.X, point.Y, 1);

                                // 置く処理へ
                                this.processState = ProcessState.ProcessA;
                            }
                            else if (this.nextTime < DateTime.Now)
                            {
                                // 要望がない場合
                                if (this.opinionIdList.Count == 0)
                                {
                                    // 即決待ち
                                    this.nextTime = DateTime.Now.AddSeconds(waitSeconds);
                                    // Deadline passed with no votes: team A gets waitSeconds of
                                    // grace before a random square is chosen.
                                    this.processState = ProcessState.WaitA;
                                }
                                else
                                {
                                    // 即時置き
                                    Point point = this.PositionFromOpinion();
                                    // Deadline passed with votes: the leading square is played, or
                                    // the earliest-voted of the tied squares.
                                    this.ProcessFieldStone(point.X, point.Y, 1);

                                    // 置く処理へ
                                    this.processState = ProcessState.ProcessA;
                                }
                            }

                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;

                        // During the grace period the first vote that arrives is played on the
                        // next tick. If the grace runs out with no vote, a random legal square is
                        // played and ProcessA runs in the same tick.
                        case ProcessState.WaitA:
                            this.timer1.Enabled = false;
                            // 即時置き待ち時間が過ぎたら石置き後 パス待ち時間へ
                            if (this.nextTime < DateTime.Now)
                            {
                                // Random choice among the squares marked legal in stoneCandidate.
                                Point point = this.PositionNoncommittally();
                                this.ProcessFieldStone(point.X, point.Y, 1);

                                // 置く処理へ
                                this.processState = ProcessState.ProcessA;
                                goto case ProcessState.ProcessA;
                            }
                            else if (this.opinionIdList.Count > 0)
                            {
                                // 即時置き
                                Point point = this.PositionFromOpinion();
                                this.ProcessFieldStone(point.X, point.Y, 1);

                                // 置く処理へ
                                this.processState = ProcessState.ProcessA;
                            }
                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;


                        // Entered after team B played and team A had no legal square. After
                        // passSeconds, team B's options are computed again: two or more reopen B's
                        // vote, exactly one is played automatically, and none means neither side
                        // can move, which starts the judgment.
                        case ProcessState.PassA:

                            this.timer1.Enabled = false;
                            // パス待ち時間になったら次なる候補を確認を判定
                            if (DateTime.Now > nextTime)
                            {
                                // 次なる候補判定
                                int candNum = this.ProcessCandidateStone(2);
                                if (candNum > 1)
                                {
                                    // パス処理(交互)
                                    this.processState = ProcessState.CountB;

                                    this.opinionIdList.Clear();
                                    this.opinionPosList.Clear();
                                    this.opinionDics.Clear();

                                    // データベース書き換え
                                    this.turnNumber++;

                                    this.bufferedCanvas1.Invalidate();

                                    // A fresh voting deadline for team B. The goto runs CountB in
                                    // this tick, so its majority test sees the cleared vote lists.
                                    this.nextTime = DateTime.Now.AddSeconds(decSeconds);

                                    // B行き
                                    goto case ProcessState.CountB;
                                }
                                else if (candNum == 1)
                                {
                                    // 置く場所がひとつだけ

                                    // 置ける場所へ
                                    this.opinionPoint = this.PositionFromVacancy();
                                    // opinionPoint now holds team B's only legal square. AutoB
                                    // plays it after passSeconds, and the canvas shades it blue
                                    // meanwhile.
                                    this.processState = ProcessState.AutoB;

                                    this.opinionIdList.Clear();
                                    this.opinionPosList.Clear();
                                    this.opinionDics.Clear();

                                    // データベース書き換え
                                    this.turnNumber++;

                                    this.bufferedCanvas1.Invalidate();

                                    this.nextTime = DateTime.Now.AddSeconds(passSeconds);

                                    // B行き
                                    goto case ProcessState.AutoB;
                                }
                                else
                                {
                                    // 残り１手がない　＝　取得可能な石がない
                                    // 集計へ
                                    this.processState = ProcessState.Judgment;
                                    // Judgment starts on the next tick. Init then clears the votes
                                    // and waits resSeconds before counting.
                                    this.judgementState = JudgementState.Init;
                                }
                            }
                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;

                        // The single legal square in opinionPoint is played once passSeconds have
                        // passed, with no vote. ProcessA then runs in the same tick.
                        case ProcessState.AutoA:
                            this.timer1.Enabled = false;
                            if (this.nextTime < DateTime.Now)
                            {
                                this.ProcessFieldStone(this.opinionPoint.X, this.opinionPoint.Y, 1);
                                // 残り一個の出来レース解消の為、即時置き処理に移行する。
                                this.processState = ProcessState.ProcessA;
                                goto case ProcessState.ProcessA;
                            }

                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;

                        // Runs after team A's stone is on the board and hands the turn to team B.
                        // ProcessCandidateStone(2) counts B's options and also switches
                        // processingTeam to 2.
                        case ProcessState.ProcessA:
                            this.timer1.Enabled = false;
                            // Every placement passes here. Reset so that the leading count from
                            // this turn cannot satisfy the majority test on the next team's turn
                            // before any new vote arrives.
                            this.opinionPosNum = 0;
                            // 次なる候補思案
                            int next1 = this.ProcessCandidateStone(2);
                            // Two or more options: team B votes. The decSeconds deadline for this
                            // is set after the if chain.
                            if (next1 > 1)
                            {
                                // 意見収集開始
                                this.processState = ProcessState.CountB;
                                this.opinionIdList.Clear();
                                this.opinionPosList.Clear();
                                this.opinionDics.Clear();
                                this.turnNumber++;
                            }
                            else if (next1 == 1)
                            {
                                // 置く場所がひとつだけ
                                // 置ける場所へ
                                this.opinionPoint = this.PositionFromVacancy();
                                // The goto branches below skip the decSeconds assignment at the
                                // end of this case, so the passSeconds deadline set here stays in
                                // force.
                                this.processState = ProcessState.AutoB;

                                this.opinionIdList.Clear();
                                this.opinionPosList.Clear();
                                this.opinionDics.Clear();

                                // データベース書き換え
                                this.turnNumber++;

                                this.bufferedCanvas1.Invalidate();

                                this.nextTime = DateTime.Now.AddSeconds(passSeconds);

                                // B行き
                                goto case ProcessState.AutoB;
                            }
                            else
                            {
                                // 残り１手がない　＝　取得可能な石がない
                                if (this.RestFieldNumber() > 0)
                                {
                                    // パス処理(限定の相手番を強制)
                                    this.processState = ProcessState.PassB;

                                    // Empty squares remain but team B cannot move. PassB shows the
                                    // pass for passSeconds, then checks whether team A can still
                                    // move.
                                    this.bufferedCanvas1.Invalidate();

                                    this.nextTime = DateTime.Now.AddSeconds(passSeconds);
                                    goto case ProcessState.PassB;
                                }
                                else
                                {
                                    // 集計へ
                                    this.processState = ProcessState.Judgment;
                                    // No empty square remains, so the game goes straight to
                                    // judgment.
                                    this.judgementState = JudgementState.Init;
                                }
                            }

                            // Reached only by the CountB and Judgment outcomes. Judgment.Init
                            // replaces this deadline with its own.
                            this.nextTime = DateTime.Now.AddSeconds(decSeconds);

                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;

                        // Mirror of CountA for team B: stone value 2, measured against idListB.
                        case ProcessState.CountB:
                            this.timer1.Enabled = false;
                            // 要望数に応じた石を置く処理に移行判定
                            if ((this.opinionIdList.Count > 0 && this.opinionIdList.Count >= this.idListB.Count) || this.opinionPosNum > this.idListB.Count / 2)
                            {
                                // 即時置き
                                Point point = this.PositionFromOpinion();
                                this.ProcessFieldStone(point.X, point.Y, 2);

                                // 置く処理へ
                                this.processState = ProcessState.ProcessB;
                            }
                            else if (this.nextTime < DateTime.Now)
                            {
                                // 要望がない場合
                                if (this.opinionIdList.Count == 0)
                                {
                                    // 即決待ち
                                    this.nextTime = DateTime.Now.AddSeconds(waitSeconds);
                                    this.processState = ProcessState.WaitB;
                                }
                                else
                                {
                                    // 即時置き
                                    Point point = this.PositionFromOpinion();

                                    this.ProcessFieldStone(point.X, point.Y, 2);

                                    // 置く処理へ
                                    this.processState = ProcessState.ProcessB;
                                }
                            }

                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;


                        // Mirror of WaitA for team B: a late vote is played on the next tick, and
                        // a timeout plays a random square and runs ProcessB at once.
                        case ProcessState.WaitB:
                            this.timer1.Enabled = false;
                            // 即時置き待ち時間が過ぎたら石置き後 パス待ち時間へ
                            if (this.nextTime < DateTime.Now)
                            {
                                Point point = this.PositionNoncommittally();

                                this.ProcessFieldStone(point.X, point.Y, 2);

                                // 置く処理へ
                                this.processState = ProcessState.ProcessB;
                                goto case ProcessState.ProcessB;
                            }
                            else if (this.opinionIdList.Count > 0)
                            {
                                // 即時置き
                                Point point = this.PositionFromOpinion();
                                this.ProcessFieldStone(point.X, point.Y, 2);

                                // 置く処理へ
                                this.processState = ProcessState.ProcessB;
                            }
                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;


                        // Mirror of PassA: entered after team A played and team B could not move.
                        // After passSeconds it examines team A's options.
                        case ProcessState.PassB:
                            this.timer1.Enabled = false;
                            // パス待ち時間になったら次なる候補を確認を判定
                            if (DateTime.Now > nextTime)
                            {
                                int candNum = this.ProcessCandidateStone(1);
                                if (candNum > 1)
                                {
                                    // パス処理(交互)
                                    this.processState = ProcessState.CountA;
                                    this.opinionIdList.Clear();
                                    this.opinionPosList.Clear();
                                    this.opinionDics.Clear();

                                    // データベース書き換え
                                    this.turnNumber++;

                                    this.bufferedCanvas1.Invalidate();

                                    this.nextTime = DateTime.Now.AddSeconds(decSeconds);

                                    // A行き
                                    goto case ProcessState.CountA;
                                }
                                else if (candNum == 1)
                                {
                                    // 置く場所がひとつだけ

                                    // 置ける場所へ
                                    this.opinionPoint = this.PositionFromVacancy();
                                    this.processState = ProcessState.AutoA;

                                    this.opinionIdList.Clear();
                                    this.opinionPosList.Clear();
                                    this.opinionDics.Clear();

                                    // データベース書き換え
                                    this.turnNumber++;

                                    this.bufferedCanvas1.Invalidate();

                                    this.nextTime = DateTime.Now.AddSeconds(passSeconds);

                                    // A行き
                                    goto case ProcessState.AutoA;
                                }
                                else
                                {
                                    // 残り１手がない　＝　取得可能な石がない
                                    // 集計へ
                                    this.processState = ProcessState.Judgment;
                                    this.judgementState = JudgementState.Init;
                                }
                            }
                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;

                        // Mirror of AutoA: plays team B's only legal square after passSeconds and
                        // runs ProcessB in the same tick.
                        case ProcessState.AutoB:
                            this.timer1.Enabled = false;
                            if (this.nextTime < DateTime.Now)
                            {
                                this.ProcessFieldStone(this.opinionPoint.X, this.opinionPoint.Y, 2);
                                // 残り一個の出来レース解消の為、即時置き処理に移行する。
                                this.processState = ProcessState.ProcessB;

                                goto case ProcessState.ProcessB;
                            }

                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;

                        // Mirror of ProcessA: hands the turn from B to A, and resets opinionPosNum
                        // for the same reason.
                        case ProcessState.ProcessB:
                            this.timer1.Enabled = false;
                            this.opinionPosNum = 0;
                            // 次なる候補思案
                            int next2 = this.ProcessCandidateStone(1);
                            if (next2 > 1)
                            {
                                // 意見収集開始
                                this.processState = ProcessState.CountA;
                                this.opinionIdList.Clear();
                                this.opinionPosList.Clear();
                                this.opinionDics.Clear();
                                this.turnNumber++;
                            }
                            else if (next2 == 1)
                            {
                                // 置く場所がひとつだけ
                                // 置ける場所へ
                                this.opinionPoint = this.PositionFromVacancy();
                                this.processState = ProcessState.AutoA;

                                this.opinionIdList.Clear();
                                this.opinionPosList.Clear();
                                this.opinionDics.Clear();

                                // データベース書き換え
                                this.turnNumber++;

                                this.bufferedCanvas1.Invalidate();

                                this.nextTime = DateTime.Now.AddSeconds(passSeconds);

                                // A行き
                                goto case ProcessState.AutoA;
                            }
                            else
                            {
                                // 残り１手がない　＝　取得可能な石がない
                                if (this.RestFieldNumber() > 0)
                                {
                                    // パス処理(無作法配置)
                                    this.processState = ProcessState.PassA;

                                    this.bufferedCanvas1.Invalidate();

                                    this.nextTime = DateTime.Now.AddSeconds(passSeconds);

                                    // A行き
                                    goto case ProcessState.PassA;
                                }
                                else
                                {
                                    // 集計へ
                                    this.processState = ProcessState.Judgment;
                                    this.judgementState = JudgementState.Init;
                                }
                            }

                            this.nextTime = DateTime.Now.AddSeconds(decSeconds);

                            this.bufferedCanvas1.Invalidate();
                            this.timer1.Enabled = true;

                            break;

                        // The timer is not switched off here. Each tick advances the sub-state,
                        // and Result lasts until a new game is started.
                        case ProcessState.Judgment:
                            switch (this.judgementState)
                            {
                                case JudgementState.Result:
                                    break;

                                case JudgementState.Init:
                                    this.stoneCandidate = new int[8, 8];
                                    this.opinionIdList.Clear();
                                    this.opinionPosList.Clear();
                                    this.opinionDics.Clear();
                                    this.judgementState = JudgementState.Wait;
                                    // A resSeconds pause before sorting, during which the canvas
                                    // shows the counting message.
                                    this.nextTime = DateTime.Now.AddSeconds(resSeconds);
                                    break;

                                case JudgementState.Wait:
                                    if (this.nextTime < DateTime.Now)
                                    {
                                        this.judgementState = JudgementState.Count;
                                    }
                                    break;

                                case JudgementState.Count:
                                    if (this.nextTime < DateTime.Now)
                                    {
                                        // One sort step every 0.25 s, so the stones visibly move
                                        // into place.
                                        this.nextTime = DateTime.Now.AddSeconds(0.25);
                                        // JudgementSort returns true only when a step moved
                                        // nothing. The final totals are then counted and the
                                        // result is shown.
                                        if (this.JudgementSort())
                                        {
                                            this.JudgementCount();
                                            this.stoneNumberA = this.CountStone(1);
                                            this.stoneNumberB = this.CountStone(2);
                                            this.judgementState = JudgementState.Result;
                                        }
                                        this.bufferedCanvas1.Invalidate();
                                    }
                                    break;
                            }
                            break;
                    }

                    #endregion
                }

                this.bufferedCanvas1.Invalidate();
            }
        }

        /// <summary>
        /// 埋まってない場所を返す
        /// </summary>
        /// <returns></returns>
        private int RestFieldNumber()
        {
            // Counts empty squares. ProcessA and ProcessB use a non-zero count to tell a pass from
            // a full board.
            int result = 0;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (this.stoneField[x, y] == 0)
                    {
                        result++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 集計
        /// </summary>
        private void JudgementCount()
        {
            // Value 1 counts as white and 2 as black, matching the images drawn for each value.
            // Both totals are reset first, so repeated calls do not add up.
            this.whiteCount = 0;
            this.blackCount = 0;

            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (this.stoneField[x, y] == 1)
                    {
                        this.whiteCount++;
                    }
                    if (this.stoneField[x, y] == 2)
                    {
                        this.blackCount++;
                    }
                }
            }
        }

        /// <summary>
        /// 集計ソート　Bottom⇔Top要員
        /// </summary>
        private bool JudgementSort()
        {
            // Performs one step of the result animation: at most one value-1 stone moves toward
            // the start of the flattened order and at most one value-2 stone toward the end. It
            // returns true once neither could move. Repeated calls leave all 1s in a run at the
            // start and all 2s in a run at the end, with empty squares between them, and never
            // change the counts.
            bool whiteSort = false;
            bool blackSort = false;

            int[] newField = new int[64];

            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    // Flattens column by column with index x * 8 + y, so (0,0)..(0,7) become 0..7
                    // and (1,0) becomes 8. The start of the order is therefore the leftmost
                    // column, top to bottom.
                    newField[(x << 3) + y] = stoneField[x, y];
                }
            }

            bool isSearch = false;

            for (int k = 0; k < 64; k++)
            {
                // The first position k that is not 1 is swapped with the nearest 1 after it.
                // Example: if the flattened board starts 2, 0, 1, then k = 0 and l = 2, and after
                // the swap it reads 1, 0, 2.
                if (newField[k] != 1)
                {
                    // Top > Bottom
                    for (int l = k + 1; l < 64; l++)
                    {
                        if (newField[l] == 1)
                        {
                            int temp = newField[k];
                            newField[k] = newField[l];
                            newField[l] = temp;

                            whiteSort = true;
                            isSearch = true;
                            break;
                        }
                    }

                    if (isSearch)
                    {
                        break;
                    }
                }

                if (whiteSort)
                {
                    break;
                }
            }

            isSearch = false;

            // Mirror pass from the end: the last position that is not 2 is swapped with the
            // nearest 2 before it, moving one value-2 stone toward index 63.
            for (int k = 63; k >= 0; k--)
            {
                if (newField[k] != 2)
                {
                    // Top < Bottom
                    for (int l = k - 1; l >= 0; l--)
                    {
                        if (newField[l] == 2)
                        {
                            int temp = newField[k];
                            newField[k] = newField[l];
                            newField[l] = temp;

                            blackSort = true;
                            isSearch = true;
                            break;
                        }
                    }

                    if (isSearch)
                    {
                        break;
                    }
                }

                if (blackSort)
                {
                    break;
                }
            }

            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    // Writes the result back with the same index mapping, so the board changes in
                    // place and the next paint shows the step.
                    stoneField[x, y] = newField[((x << 3) + y)]; // 値を戻す
                }
            }

            // True only when neither pass found a swap.
            return !whiteSort && !blackSort;
        }

        /// <summary>
        /// 自分の要望を置く座標を返す
        /// </summary>
        /// <returns></returns>
        private Point PositionFromOpinion()
        {
            // 何も無い場合
            if (this.opinionDics.Count == 0)
            {
                // With no votes this returns (0,0) and leaves opinionPosNum and opinionPosStr
                // unchanged.
                return new Point();
            }

            int maximumValue = 0;           // 最大値
            string posStr = "";             // 最終判定
            List<string> keyList = new List<string>();      // Key List

            #region 最大値のキーを算出

            // Finds the highest tally and every square that shares it. keyList is reset whenever a
            // strictly higher tally appears.
            foreach (string key in this.opinionDics.Keys)
            {
                if (this.opinionDics[key] > maximumValue)
                {
                    maximumValue = this.opinionDics[key];
                    posStr = key;
                    keyList.Clear();
                    keyList.Add(key);
                }
                else if (this.opinionDics[key] == maximumValue)
                {
                    keyList.Add(key);
                }
            }

            #endregion

            #region キーが一つならそのままキー解決 / 複数の場合は入力依頼を参照

            // Ties are broken by vote order: the tied square whose first vote comes earliest in
            // opinionPosList wins. Example: with votes E3, C4, C4, E3 both squares have 2, E3
            // first appears at index 0 and C4 at 1, so E3 is chosen.
            if (keyList.Count != 1)
            {
                int indexOfSorted = Int32.MaxValue;
                foreach (string key in keyList)
                {
                    int indexOfList = this.opinionPosList.IndexOf(key);
                    if (indexOfList < indexOfSorted)
                    {
                        indexOfSorted = indexOfList;
                        posStr = key;
                    }
                }
            }

            #endregion

            // Turns the label back into board indexes the same way GotComment does.
            int x = (int)posStr[0] - 65;
            int y = (int)posStr[1] - 49;

            // 投票
            this.opinionPosNum = maximumValue;
            // Side effect: stores the winning count and label for the majority test and the
            // canvas.
            this.opinionPosStr = posStr;

            return new Point(x, y);
        }

        private Point PositionFromVacancy()
        {
            // Returns the first legal square in row-major order, or (0,0) if there is none.
            // Callers use it only when exactly one square is legal.
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (this.stoneCandidate[x, y] == 1)
                    {
                        return new Point(x, y);
                    }
                }
            }

            return new Point();
        }

        /// <summary>
        /// 石置き関数
        /// </summary>
        /// <param name="cx">x座標 - REx User Input</param>
        /// <param name="cy">y座標 - REx User Input</param>
        /// <param name="stoneType">石の種類 1 is White ,2 is Black</param>
        /// <returns>置けた石の数 or 置けない状態の場合-1</returns>
        private int ProcessFieldStone(int cx, int cy, int stoneType)
        {
            // 作戦決行前の手番
            if (stoneType != this.processingTeam)
            {
                // Rejects a move by the team not on turn. Like every rejection below it returns -1
                // and leaves the board and lastPoint untouched.
                return -1;
            }

            // 容量オーバー
            if (cx < 0 || cx >= 8 || cy < 0 || cy >= 8)
            {
                return -1;
            }

            // 置いてはいけない場所に置いてる場合
            if (this.stoneField[cx, cy] != 0 || this.stoneCandidate[cx, cy] != 1)
            {
                // Only an empty square already marked legal in stoneCandidate is accepted, so
                // stoneCandidate must have been computed for this team beforehand.
                return -1;
            }

            // 置けたなら石の種類を反転させて取得判定へ
            int protonType = 3 - stoneType;

            // 置いた石をカウントする
            int amountOfNew = 0;

            // 石を調べるのはドーナツ状であることを忘れずに(3*3が空洞)

            // 上
            if (cy - 1 >= 0 && this.stoneField[cx, cy - 1] == protonType)    // 最低一個相手の石
            {
                // Each direction needs an adjacent opposing stone first, then walks on. Reaching
                // an own stone closes the line and flips every stone between; an empty square or
                // the board edge cancels that direction.
                for (int i = cy - 2; i >= 0; i--)
                {
                    if (this.stoneField[cx, i] == stoneType)
                    {
                        for (int j = (cy - 1); j > i; j--)
                        {
                            this.stoneField[cx, j] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[cx, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 右上
            if (cx + 1 < 8 && cy - 1 >= 0 && this.stoneField[cx + 1, cy - 1] == protonType)    // 最低一個相手の石
            {
                // Diagonal scans move i (row) and j (column) together, and the loop ends as soon
                // as either leaves the board.
                for (int i = cy - 2, j = cx + 2; i >= 0 && j < 8; i--, j++)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        // k and l walk back over the stones strictly between the placed square and
                        // the closing stone.
                        for (int k = cy - 1, l = cx + 1; k > i && l < j; k--, l++)     // 多重代入
                        {
                            this.stoneField[l, k] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 右
            if (cx + 1 < 8 && this.stoneField[cx + 1, cy] == protonType)    // 最低一個相手の石
            {
                // Example: team 2 plays (2,3) on the start board. (3,3) is 1 and (4,3) is 2, so
                // this scan flips (3,3) to 2 and amountOfNew becomes 1.
                for (int i = cx + 2; i < 8; i++)
                {
                    if (this.stoneField[i, cy] == stoneType)
                    {
                        for (int j = (cx + 1); j < i; j++)
                        {
                            this.stoneField[j, cy] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[i, cy] == 0)
                    {
                        break;
                    }
                }
            }

            // 右下
            if (cx + 1 < 8 && cy + 1 < 8 && this.stoneField[cx + 1, cy + 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy + 2, j = cx + 2; i < 8 && j < 8; i++, j++)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        for (int k = cy + 1, l = cx + 1; k < i && l < j; k++, l++)     // 多重代入
                        {
                            this.stoneField[l, k] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 下
            if (cy + 1 < 8 && this.stoneField[cx, cy + 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy + 2; i < 8; i++)
                {
                    if (this.stoneField[cx, i] == stoneType)
                    {
                        for (int j = (cy + 1); j < i; j++)
                        {
                            this.stoneField[cx, j] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[cx, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 左下
            if (cx - 1 >= 0 && cy + 1 < 8 && this.stoneField[cx - 1, cy + 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy + 2, j = cx - 2; i < 8 && j >= 0; i++, j--)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        for (int k = cy + 1, l = cx - 1; k < i && l > j; k++, l--)     // 多重代入
                        {
                            this.stoneField[l, k] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 左
            if (cx - 1 >= 0 && this.stoneField[cx - 1, cy] == protonType)    // 最低一個相手の石
            {
                for (int i = cx - 2; i >= 0; i--)
                {
                    if (this.stoneField[i, cy] == stoneType)
                    {
                        for (int j = (cx - 1); j > i; j--)
                        {
                            this.stoneField[j, cy] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[i, cy] == 0)
                    {
                        break;
                    }
                }
            }

            // 左上
            if (cx - 1 >= 0 && cy - 1 >= 0 && this.stoneField[cx - 1, cy - 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy - 2, j = cx - 2; i >= 0 && j >= 0; i--, j--)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        for (int k = cy - 1, l = cx - 1; k > i && l > j; k--, l--)     // 多重代入
                        {
                            this.stoneField[l, k] = stoneType;
                            amountOfNew++;
                        }
                        break;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 空白に配置
            this.stoneField[cx, cy] = stoneType;

            // 座標取得
            this.lastPoint.X = cx;
            // The returned count does not include the placed stone. lastPoint feeds the blue ring
            // drawn on the canvas.
            this.lastPoint.Y = cy;

            // 置けた石をリターン
            return amountOfNew;
        }

        /// <summary>
        /// 判定待ち状態で置ける場所の中からランダムに座標を取得する
        /// </summary>
        /// <returns>選んだ座標</returns>
        private Point PositionNoncommittally()
        {
            // Uses two passes. The first counts the legal squares n; the second returns the square
            // whose row-major position among them equals a random index in 0..n-1. Example: legal
            // squares D3, C4 and F5 are met in that order, because row 3 comes before rows 4 and
            // 5, so rndNum 1 selects C4.
            int countNum = 0;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (this.stoneCandidate[x, y] == 1)
                    {
                        countNum++;
                    }
                }
            }

            int rndNum = this.rnd.Next(countNum);
            int ck = 0;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (this.stoneCandidate[x, y] == 1)
                    {
                        if (rndNum == ck)
                        {
                            Point point = new Point(x, y);
                            return point;
                        }
                        else
                        {
                            ck++;
                        }
                    }
                }
            }

            // With no legal square, Random.Next(0) gives 0, no square matches, and (0,0) is
            // returned.
            return new Point();
        }

        /// <summary>
        /// 石の作戦決行も込みの取得可能なポイントを返す
        /// </summary>
        /// <param name="stoneType">1 = A / 2 = B</param>
        /// <returns></returns>
        private int ProcessCandidateStone(int stoneType)
        {
            // Rebuilds stoneCandidate from scratch for the given team and returns how many squares
            // are legal. It also makes that team the one on turn, so calling it is what hands over
            // the turn.
            int result = 0;

            // Any other value leaves the grid as it was and returns 0, but still sets
            // processingTeam.
            if (stoneType == 1 || stoneType == 2)
            {
                for (int y = 0; y < 8; y++)
                {
                    for (int x = 0; x < 8; x++)
                    {

                        if (this.CheckCandidateStone(x, y, stoneType))
                        {
                            this.stoneCandidate[x, y] = 1;
                            result++;
                        }
                        else
                        {
                            this.stoneCandidate[x, y] = 0;
                        }
                    }
                }
            }

            this.processingTeam = stoneType;
            this.candidateNum = result;


            return result;
        }

        /// <summary>
        /// 石が置けるか判定
        /// </summary>
        /// <param name="cx">x座標 - REx User Input</param>
        /// <param name="cy">y座標 - REx User Input</param>
        /// <param name="stoneType">石の種類 1:白 ,2:黒</param>
        /// <returns>置ける場合true</returns>
        private bool CheckCandidateStone(int cx, int cy, int stoneType)
        {
            // 容量オーバー
            if (cx < 0 || cx >= 8 || cy < 0 || cy >= 8)
            {
                // Same eight-direction walk as ProcessFieldStone, but it only reads the board and
                // returns true at the first direction that would flip at least one stone.
                return false;
            }

            // 置いてはいけない場所に置いてる場合
            if (this.stoneField[cx, cy] != 0)
            {
                return false;
            }

            // 置けたなら石の種類を反転させて取得判定へ
            int protonType = 3 - stoneType;

            // 石を調べるのはドーナツ状であることを忘れずに(3*3が空洞)

            // 上
            if (cy - 1 >= 0 && this.stoneField[cx, cy - 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy - 2; i >= 0; i--)
                {
                    if (this.stoneField[cx, i] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[cx, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 右上
            if (cx + 1 < 8 && cy - 1 >= 0 && this.stoneField[cx + 1, cy - 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy - 2, j = cx + 2; i >= 0 && j < 8; i--, j++)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 右
            if (cx + 1 < 8 && this.stoneField[cx + 1, cy] == protonType)    // 最低一個相手の石
            {
                for (int i = cx + 2; i < 8; i++)
                {
                    if (this.stoneField[i, cy] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[i, cy] == 0)
                    {
                        break;
                    }
                }
            }

            // 右下
            if (cx + 1 < 8 && cy + 1 < 8 && this.stoneField[cx + 1, cy + 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy + 2, j = cx + 2; i < 8 && j < 8; i++, j++)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 下
            if (cy + 1 < 8 && this.stoneField[cx, cy + 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy + 2; i < 8; i++)
                {
                    if (this.stoneField[cx, i] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[cx, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 左下
            if (cx - 1 >= 0 && cy + 1 < 8 && this.stoneField[cx - 1, cy + 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy + 2, j = cx - 2; i < 8 && j >= 0; i++, j--)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 左
            if (cx - 1 >= 0 && this.stoneField[cx - 1, cy] == protonType)    // 最低一個相手の石
            {
                for (int i = cx - 2; i >= 0; i--)
                {
                    if (this.stoneField[i, cy] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[i, cy] == 0)
                    {
                        break;
                    }
                }
            }

            // 左上
            if (cx - 1 >= 0 && cy - 1 >= 0 && this.stoneField[cx - 1, cy - 1] == protonType)    // 最低一個相手の石
            {
                for (int i = cy - 2, j = cx - 2; i >= 0 && j >= 0; i--, j--)
                {
                    if (this.stoneField[j, i] == stoneType)
                    {
                        return true;
                    }
                    else if (this.stoneField[j, i] == 0)
                    {
                        break;
                    }
                }
            }

            // 置けなかった場合 falseを返す
            return false;
        }

        private int CountStone(int stoneType)
        {
            // Number of squares holding the given value; passing 0 counts empty squares.
            int result = 0;

            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (this.stoneField[x, y] == stoneType)
                    {
                        result++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Draws everything from the fields shared with the game logic, in this order: background,
        /// title, stream timer, turn frame, member rows with votes, bottom message, phase label,
        /// stone totals, legal-square overlay, stones, last-move ring and leading-vote marker.
        /// Later items paint over earlier ones.
        /// </summary>
        private void bufferedCanvas1_Paint(object sender, PaintEventArgs e)
        {
            // オセロ画像が無い場合
            if (this.backImage == null)
            {
                // Nothing is drawn when the background image failed to load in the constructor.
                return;
            }

            Graphics g = e.Graphics;

            g.DrawImage(this.backImage, 0, 0, 512, 384);

            // タイトル
            g.DrawString(_program, this.programFont, Brushes.DimGray, new PointF(192, 2));
            g.DrawString(_version, this.memberFont, Brushes.DimGray, new PointF(192, 25));

            // タイマー
            if (this.nicoLive.LiveInfo != null)
            {
                // StartTime is counted in seconds from the Unix epoch. ToLocalTime treats the
                // unspecified epoch value as UTC, so the sum is the local start time.
                DateTime startTiem = new DateTime(1970, 1, 1).ToLocalTime().AddSeconds(this.nicoLive.LiveInfo.StartTime);
                TimeSpan span = DateTime.Now - startTiem;
                // Time left in a 30-minute slot; only the Minutes and Seconds parts are printed,
                // so 12 min 30 s after the start it shows あと 17:30.
                TimeSpan remaining = TimeSpan.Parse("00:30:00") - span;
                g.DrawString(string.Format("あと {0:D2}:{1:D2}", remaining.Minutes, remaining.Seconds), this.memberFont, Brushes.White, new PointF(265, 25));
            }

            // 持ち手
            if (this.processState != ProcessState.Judgment)
            {
                // The turn frame appears only once a game has started. Team 1 is framed on the
                // left panel and team 2 on the right.
                if (this.turnNumber > 0)
                {
                    if (this.processingTeam == 1)
                    {
                        g.DrawImage(this.whiteRedImage, 8, 5, 106, 379);
                        g.DrawRectangle(this.turnPen, 10, 5, 100, 374);
                    }
                    else
                    {
                        g.DrawImage(this.blackRedImage, 398, 5, 106, 379);
                        g.DrawRectangle(this.turnPen, 400, 5, 100, 374);
                    }
                }
            }

            // 選手枠
            for (int i = 0; i < this.nameListA.Count; i++)
            {
                // Names are cut to 7 characters to fit the panel. Each row sits 18 pixels lower,
                // from y = 48 for the first member to 48 + 15 * 18 = 318 for the sixteenth.
                string name = nameListA[i].Length > 7 ? this.nameListA[i].Substring(0, 7) : this.nameListA[i];

                // Members who have voted this turn are drawn in red, the others in grey. Votes are
                // checked only for the team on turn.
                if (this.processingTeam == 1 && this.opinionIdList.Contains(this.idListA[i]))
                {
                    g.DrawString((i + 1).ToString("00"), this.memberFont, Brushes.Red, new PointF(12, 48 + i * 18));
                    g.DrawString(name, this.memberFont, Brushes.Red, new PointF(35, 48 + i * 18));
                }
                else
                {
                    g.DrawString((i + 1).ToString("00"), this.memberFont, Brushes.DimGray, new PointF(12, 48 + i * 18));
                    g.DrawString(name, this.memberFont, Brushes.DimGray, new PointF(35, 48 + i * 18));
                }

                if (this.processingTeam == 1)
                {
                    // opinionIdList and opinionPosList share indexes, so the entry j that matches
                    // this member gives the square shown in the small box beside the name.
                    for (int j = 0; j < this.opinionIdList.Count; j++)
                    {
                        if (this.opinionIdList[j] == this.idListA[i])
                        {
                            g.FillRectangle(Brushes.White, new Rectangle(85, 47 + i * 18, 20, 14));
                            g.DrawRectangle(Pens.Blue, new Rectangle(85, 47 + i * 18, 20, 14));
                            g.DrawString(this.opinionPosList[j], this.memberFont, Brushes.Blue, new PointF(86, 48 + i * 18));
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < this.nameListB.Count; i++)
            {
                string name = nameListB[i].Length > 7 ? this.nameListB[i].Substring(0, 7) : this.nameListB[i];

                if (this.processingTeam == 2 && this.opinionIdList.Contains(this.idListB[i]))
                {
                    g.DrawString((i + 1).ToString("00"), this.memberFont, Brushes.Pink, new PointF(403, 48 + i * 18));
                    g.DrawString(name, this.memberFont, Brushes.Pink, new PointF(426, 48 + i * 18));
                }
                else
                {
                    g.DrawString((i + 1).ToString("00"), this.memberFont, Brushes.LightGray, new PointF(403, 48 + i * 18));
                    g.DrawString(name, this.memberFont, Brushes.LightGray, new PointF(426, 48 + i * 18));
                }

                if (this.processingTeam == 2)
                {
                    for (int j = 0; j < this.opinionIdList.Count; j++)
                    {
                        if (this.opinionIdList[j] == this.idListB[i])
                        {
                            g.FillRectangle(Brushes.White, new Rectangle(475, 47 + i * 18, 20, 14));
                            g.DrawRectangle(Pens.Blue, new Rectangle(475, 47 + i * 18, 20, 14));
                            g.DrawString(this.opinionPosList[j], this.memberFont, Brushes.Blue, new PointF(476, 48 + i * 18));
                            break;
                        }
                    }
                }
            }

            // 下部メッセージ
            if (this.processState == ProcessState.Judgment)
            {
                if (this.judgementState == JudgementState.Result)
                {
                    string message;

                    // Value 1 (whiteCount) is compared with value 2 (blackCount). The winner's
                    // score is printed first and the winner's side framed; a draw prints the black
                    // count first.
                    if (this.whiteCount > this.blackCount)
                    {
                        // 白勝利
                        message = string.Format("{0}：{1}", this.whiteCount, this.blackCount);
                        g.DrawImage(this.whiteWinImage, 119, 317, 272, 61);
                        g.DrawString(message, this.winFont, Brushes.Red, new PointF(120, 332));
                        g.DrawRectangle(this.turnPen, 10, 5, 100, 374);
                    }
                    else if (this.whiteCount < this.blackCount)
                    {
                        // 黒勝利
                        message = string.Format("{0}：{1}", this.blackCount, this.whiteCount);
                        g.DrawImage(this.blackWinImage, 119, 317, 272, 61);
                        g.DrawString(message, this.winFont, Brushes.Red, new PointF(120, 332));
                        g.DrawRectangle(this.turnPen, 400, 5, 100, 374);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0}：{1} で\n引き分けです...", this.blackCount, this.whiteCount), this.messageFont, Brushes.Orange, new PointF(120, 320));
                    }
                }
                else
                {
                    g.DrawString("集計中です\n暫くお待ちください...", this.messageFont, Brushes.GhostWhite, new PointF(120, 320));
                }
            }
            else
            {
                if (this.checkBox2.Checked)
                {
                    // While seats remain, the join instruction and the running total are shown.
                    // The pink 名前＠参加 is drawn separately over the blank gap in the first string.
                    if (this.playerCount < 32)
                    {
                        string message = "参加は「　　　　　　　　」\n現在 " + this.playerCount + " / 32 人参加中";

                        g.DrawString(message, this.messageFont, Brushes.GhostWhite, new PointF(120, 320));

                        message = "名前＠参加";
                        g.DrawString(message, this.messageFont, Brushes.Pink, new PointF(205, 320));
                    }
                    else
                    {
                        g.DrawString("参加は締め切りました\n応援してください", this.messageFont, Brushes.Red, new PointF(120, 320));
                    }
                }
                else
                {
                    g.DrawString("参加を受け付けていません\nしばらくお待ちください", this.messageFont, Brushes.GhostWhite, new PointF(120, 320));
                }

            }

            // 手番処理
            int counter = (this.nextTime - System.DateTime.Now).Seconds;

            // counter is the seconds part of the time left before nextTime. In the Count phases it
            // turns red (A) or pink (B) once it is below half of decSeconds; with 30 s that is
            // from 14 down.
            switch (this.processState)
            {
                case ProcessState.CountA:
                    if (counter < this.decSeconds / 2)
                    {
                        g.DrawString(string.Format("{0:D2}", counter), this.counterFont, Brushes.Red, new PointF(45, 5));
                    }
                    else
                    {
                        g.DrawString(string.Format("{0:D2}", counter), this.counterFont, Brushes.DimGray, new PointF(45, 5));
                    }
                    break;

                case ProcessState.WaitA:
                    g.DrawString("即決", this.messageFont, Brushes.Red, new PointF(40, 12));
                    g.DrawString(string.Format("{0:D2}", counter), this.memberFont, Brushes.DimGray, new PointF(90, 23));
                    break;

                case ProcessState.PassA:
                    g.DrawString("パス", this.messageFont, Brushes.Red, new PointF(45, 12));
                    break;

                case ProcessState.AutoA:
                    g.DrawString("自動", this.messageFont, Brushes.Blue, new PointF(45, 12));
                    break;

                case ProcessState.ProcessA:
                    g.DrawString(string.Format("処理中...", counter), this.memberFont, Brushes.DimGray, new PointF(45, 16));
                    break;

                case ProcessState.CountB:
                    if (counter < this.decSeconds / 2)
                    {
                        g.DrawString(string.Format("{0:D2}", counter), this.counterFont, Brushes.Pink, new PointF(435, 5));
                    }
                    else
                    {
                        g.DrawString(string.Format("{0:D2}", counter), this.counterFont, Brushes.LightGray, new PointF(435, 5));
                    }
                    break;

                case ProcessState.WaitB:
                    g.DrawString("即決", this.messageFont, Brushes.Pink, new PointF(430, 12));
                    g.DrawString(string.Format("{0:D2}", counter), this.memberFont, Brushes.LightGray, new PointF(480, 23));
                    break;

                case ProcessState.PassB:
                    g.DrawString("パス", this.messageFont, Brushes.Red, new PointF(435, 12));
                    break;

                case ProcessState.AutoB:
                    g.DrawString("自動", this.messageFont, Brushes.Blue, new PointF(435, 12));
                    break;

                case ProcessState.ProcessB:
                    g.DrawString(string.Format("処理中...", counter), this.memberFont, Brushes.LightGray, new PointF(435, 16));
                    break;
            }

            // 使用中の石表示
            if (this.processState != ProcessState.Judgment || this.judgementState == JudgementState.Result)
            {
                // Totals are hidden while the judgment animation moves stones around, and come
                // back with the result.
                g.DrawString(this.stoneNumberA.ToString("00"), this.messageFont, Brushes.DimGray, new PointF(120, 18));
                g.DrawString(this.stoneNumberB.ToString("00"), this.messageFont, Brushes.LightGray, new PointF(345, 18));
            }

            // 投票中の場合
            if (this.candidateNum >= 2)
            {
                // Legal squares are shaded and labelled only when the team has a real choice. A
                // cell's corner is at 144 + 30.5 * x, 70 + 30.5 * y, truncated: x = 3 gives 144 +
                // 91 = 235.
                for (int y = 0; y < 8; y++)
                {
                    int yy = 70 + (int)(30.5 * y);

                    for (int x = 0; x < 8; x++)
                    {
                        int xx = 144 + (int)(30.5 * x);

                        if (this.stoneCandidate[x, y] == 1)
                        {
                            g.FillRectangle(this.candidateBrush00, xx, yy, this.stoneSize.Width, this.stoneSize.Height);

                            string str = this.posArray[x] + (y + 1).ToString("0");
                            g.DrawString(str, this.memberFont, Brushes.Yellow, xx + 1, yy + 4);
                        }
                    }
                }
            }

            // あと一個の時
            if (this.candidateNum == 1)
            {
                // With exactly one legal square, the hand-over stored it in opinionPoint through
                // PositionFromVacancy, and it is shaded blue instead.
                int yy = 70 + (int)(30.5 * this.opinionPoint.Y);

                int xx = 144 + (int)(30.5 * this.opinionPoint.X);

                g.FillRectangle(this.candidateBrush03, xx, yy, this.stoneSize.Width, this.stoneSize.Height);
            }

            // Stones are drawn after the overlays so they sit on top; only values 1 and 2 draw
            // anything.
            for (int y = 0; y < 8; y++)
            {
                int yy = 70 + (int)(30.5 * y);

                for (int x = 0; x < 8; x++)
                {
                    int xx = 144 + (int)(30.5 * x);

                    if (this.stoneField[x, y] == 1)
                    {
                        g.DrawImage(this.whiteImage, xx, yy, this.stoneSize.Width, this.stoneSize.Height);
                    }
                    else if (this.stoneField[x, y] == 2)
                    {
                        g.DrawImage(this.blackImage, xx, yy, this.stoneSize.Width, this.stoneSize.Height);
                    }
                }
            }

            // Skipped before the first placement, while turnNumber is still 1 and lastPoint still
            // holds the default (0,0).
            if (this.processState != ProcessState.Judgment && this.turnNumber > 1)
            {
                int yy = 70 + (int)(30.5 * this.lastPoint.Y);

                int xx = 144 + (int)(30.5 * this.lastPoint.X);

                g.DrawEllipse(this.lastPen, xx, yy, this.stoneSize.Width, this.stoneSize.Height);
            }

            // The dashed ring marks the leading square, and the label shows its vote count over
            // all votes cast this turn, e.g. 3 / 5 票.
            if (this.candidateNum >= 2 && this.opinionIdList.Count > 0)
            {
                int yy = 70 + (int)(30.5 * this.opinionPoint.Y);

                int xx = 144 + (int)(30.5 * this.opinionPoint.X);

                // A new Pen is created on every paint and released once drawn.
                Pen pen = new Pen(Color.Blue, 3);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawEllipse(pen, xx, yy, this.stoneSize.Width, this.stoneSize.Height);
                pen.Dispose();

                if (this.processState == ProcessState.CountA || this.processState == ProcessState.WaitA)
                {
                    g.DrawString("候補", this.memberFont, Brushes.DimGray, new PointF(12, 343));
                    g.DrawString(this.opinionPosStr, this.messageFont, Brushes.Red, new PointF(25, 355));
                    g.DrawString(string.Format("{0} / {1} 票", this.opinionPosNum, this.opinionIdList.Count), this.memberFont, Brushes.DimGray, new PointF(60, 363));
                }
                else if (this.processState == ProcessState.CountB || this.processState == ProcessState.WaitB)
                {
                    g.DrawString("候補", this.memberFont, Brushes.LightGray, new PointF(402, 343));
                    g.DrawString(this.opinionPosStr, this.messageFont, Brushes.Pink, new PointF(415, 355));
                    g.DrawString(string.Format("{0} / {1} 票", this.opinionPosNum, this.opinionIdList.Count), this.memberFont, Brushes.LightGray, new PointF(450, 363));
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CloseDatabase();
        }

        /// <summary>
        /// Turning registration on enables the game-start box. Turning it off disables the box but
        /// leaves a running game checked and ticking.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            this.bufferedCanvas1.Invalidate();

            if (this.checkBox2.Checked)
            {
                // 開きました
                this.checkBox1.Enabled = true;
            }
            else
            {
                // 閉じました
                this.checkBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Forgets all members and reopens all 32 seats. checkBox1 disables this button while a
        /// game runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.playerCount = 0;
            this.idListA.Clear();
            this.nameListA.Clear();
            this.idListB.Clear();
            this.nameListB.Clear();

            this.bufferedCanvas1.Invalidate();
        }

        /// <summary>
        /// Login is offered only while not logged in. After a successful dialog both the login and
        /// debug buttons are disabled and registration becomes available; checkBox6 is passed on as
        /// EnableAccessMypage.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!nicoLive.IsLogin)
            {
                LoginForm logForm = new LoginForm();
                logForm.NicoLive = nicoLive;
                logForm.EnableAccessMypage = this.checkBox6.Checked;

                if (logForm.ShowDialog() == DialogResult.OK)
                {
                    this.Text = nicoLive.LiveInfo.LiveNum + "に接続中 - " + programName;
                    this.checkBox2.Enabled = true;
                    this.button3.Enabled = false;
                    this.button2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Toggling wall mode rebuilds the board at once, replacing whatever position is on it.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // 盤面の初期化
            this.SetStoneField();
            this.bufferedCanvas1.Invalidate();
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the timing settings panel.
            this.panel1.Visible = this.checkBox4.Checked;
        }

        /// <summary>
        /// デバッグモードボタン
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Swaps the comment source for a NicoLiveDebugger wired to the same handler, starts it
            // and shows its window. Like a login, it disables both connection buttons and enables
            // registration.
            NicoLiveDebugger debugger = new NicoLiveDebugger();
            this.nicoLive = debugger;
            debugger.OnComment += new CommentEventHandler(nicoLive_OnComment);
            debugger.StartAllProcess();
            debugger.ShowForm();

            this.Text = "デバッグ中 - " + programName;
            this.checkBox2.Enabled = true;
            this.button3.Enabled = false;
            this.button2.Enabled = false;
        }

        /// <summary>
        /// コメント表示ON/OFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox5.Checked)
            {
                // On first display the comment window gets a 300-pixel width and this form's
                // height, and is placed 5 pixels to the right of this form. Later displays keep
                // its current size and position.
                if (this.isFirstDispForm)
                {
                    this.comForm.Size = new Size(300, this.Size.Height);
                    this.comForm.Location = new Point(this.Location.X + this.Size.Width + 5, this.Location.Y - 2);
                    this.isFirstDispForm = false;
                }

                this.comForm.Show();
            }
            else
            {
                this.comForm.Hide();
            }
        }

        /// <summary>
        /// ログイン時に詳細取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// フォームが閉じた瞬間に処理を実行
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Turns off comment events and cancels fetching before the form closes, so comment
            // delivery stops before the form goes away.
            if (this.nicoLive.IsBusy)
            {
                this.nicoLive.EnableCommentEvent = false;
                this.nicoLive.CancelGetComment();
            }
        }

        /// <summary>
        /// 窓表示切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            // Only a NicoLiveDebugger has a window to show or hide; with a real connection this
            // box does nothing.
            if (this.checkBox7.Checked)
            {
                NicoLiveDebugger debuger = this.nicoLive as NicoLiveDebugger;
                if (debuger != null)
                {
                    debuger.ShowForm();
                }
            }
            else
            {
                NicoLiveDebugger debuger = this.nicoLive as NicoLiveDebugger;
                if (debuger != null)
                {
                    debuger.HideForm();
                }
            }
        }
    }
}
