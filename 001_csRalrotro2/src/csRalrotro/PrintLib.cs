/*
 * Gives names to the integer codes used by a native card printer library and declares the entry
 * points of PrintLib.dll that managed code calls to drive it. Every method is an extern P/Invoke
 * stub with no managed body, so the native library holds all behaviour, state and call-order
 * rules. The constants name the integers those calls take and return. Byte arrays carry text and
 * buffers, ref parameters carry results back, and int return values are matched against the ERR_
 * groups.
 */
using System.Runtime.InteropServices;

namespace csRalrotro
{
    /// <summary>
    /// With no access modifier the class is internal, so only this assembly can see it. It holds no
    /// fields or instances, only compile-time constants and extern methods, so the managed side
    /// keeps no state between calls.
    /// </summary>
    static class PrintLib
    {
        // プリンタの機種定義
        public const int _SP650_ = 2;       //カードプリンタ
        public const int _SP6502E_ = 3;
        public const int _SP650F_ = 4;
        public const int _SP650V_ = 5;
        // 実行状態定義
        public const int ST_ERR = 0;        // エラー
        public const int ST_OPEN = 1;       // 通信回線 ＯＰＥＮ
        public const int ST_CLOSE = 2;      // 通信回線 ＣＬＯＳＥ
        public const int ST_READY_SEND = 3; // プリンタ送信可能
        public const int ST_READY_OPEN = 4; // プリンタ送信不可
        public const int ST_STATUS = 5;     // プリンタ状態表示モード
        public const int ST_FECMD = 6;      // ファームダウンロードモード
        public const int ST_FSCMD = 7;      // ファームバージョンチェック
        public const int ST_SEND = 8;       // データ送信モード
        public const int ST_WAITE = 9;      // 印刷終了待ち
        public const int ST_MDCLEAR = 10;   // 料金表示等のキャラクタクリア
        public const int ST_BDCHANGE = 11;  // 通信速度変更中
        public const int ST_GCCMD = 12;     // 外字データダウンロードモード
        /// <summary>
        /// ST_CANCEL is 99, outside the consecutive run 0 to 12, so a range check on 0..12 would
        /// treat it as unknown.
        /// </summary>
        public const int ST_CANCEL = 99;    // 中止モード
        // 通信関連のエラー番号
        public const int ERR_COMM_NONE = 0; // システムエラーなし
        public const int ERR_COMM_INIT = 1; // MILI処理を開始していない
        public const int ERR_COMM_NOINIT = 2; // OvlFileNameがNULLであった。
        public const int ERR_COMM_OPEN = 3; // LIBコントロールスレッドの作成不可
        public const int ERR_COMM_NOOPEN = 4; // LIBコントロールスレッドＯＰＥＮ未実施
        /// <summary>
        /// Going by its comment, this code means parameters cannot change once PrnInit has run, so
        /// setting calls that this code guards must come before PrnInit.
        /// </summary>
        public const int ERR_COMM_OPENED = 5; // OVERLAY初期化（PrnInit）後であったので、パラメータ変更不可能
        public const int ERR_COMM_CLOSE = 6; // ＣＯＭポートオープンに失敗
        /// <summary>
        /// The numbering jumps from 6 to 11 here, and again from 22 to 50 below, so no loop or
        /// array index should assume these codes are consecutive.
        /// </summary>
        public const int ERR_COMM_SEND = 11; // コマンド送信時に通信エラーが発生
        public const int ERR_COMM_RECEIVE = 12; // データ受信時に通信エラーが発生
        public const int ERR_COMM_TIMEOUT = 13; // タイムアウト発生
        public const int ERR_COMM_CONNECT = 14; // 接続
        public const int ERR_COMM_DISCONNECT = 15; // 切断
        public const int ERR_COMM_NOCARRIER = 16; // 接続相手無し（全二重通信）
        public const int ERR_COMM_CHANGE_ADDRESS = 17; // 通信アドレス変更（回線接続後の通信アドレス変更コマンド使用禁止）
        public const int ERR_COMM_COMMTYPE = 18; // 通信タイプで回線接続できない
        public const int ERR_COMM_CHANGE_PORT = 19; // 通信ポート変更不可能（回線接続後の通信ポート変更使用禁止）
        public const int ERR_COMM_CMD_ACKRECEIVE = 20; // コマンド送信OKだったが、ACK/NAK受信になった（プリンタ状態変更）
        public const int ERR_COMM_CHANGE_BAUDRATE = 21; // 回線速度変更 通信異常
        public const int ERR_COMM_RESET = 22; // 関数 “PrintSP”で別のコマンドが行われた。
        public const int ERR_COMM_ETC = 50; // その他の内部エラー
        public const int ERR_COMM_THREAD = 51; // プリンターがエラー状態（往路通信はNAK状態）となっている場合、通信エラーが発生
        public const int ERR_COMM_THREAD_FAIL = 52;  // “初期化”（PrnInit）、コマンド送信時に、往路通信回線の状態がBUSYとなっている場合、通信異常となります。
        public const int ERR_COMM_CANCEL = 53; // 通信中止

        //プリンタ送信エラー番号
        public const int ERR_SP_PAPER = 101; // ペーパエンド
        public const int ERR_SP_FC = 102; // ファームチェックエラー
        public const int ERR_SP_LOWPOWER = 103; // 印字エネルギー無し
        // プリンタ取出時動作エラー
        public const int ERR_SP_IM = 104; // リジェクト動作エラー
        public const int ERR_SP_IM2 = 105; // 取出動作エラー
        // プリンタイニシャルエラー
        public const int ERR_SP_VERSION = 106; // ファームバージョンフォーマットエラー
        public const int ERR_SP_HEADOPEN = 107; // サーマルヘッド要求検出エラー
        public const int ERR_SP_FONT_AREA = 108; // フォントエリア容量オーバーエラー

        //制御コマンドエラー番号
        public const int ERR_CC_FRAME = 131; // フレーム以上
        public const int ERR_CC_CS = 132; // サムチェックエラー
        public const int ERR_CC_MD = 133; // モード指定エラー
        public const int ERR_CC_IM = 134; // サービス状態エラー
        public const int ERR_CC_OVERRUN = 135; // ラインビジー
        public const int ERR_CC_OVERFLOW = 136; // オーバーフローエラー
        public const int ERR_CC_DL = 137; // ダウンロードエラー
        public const int ERR_CC_CMDCHK = 138; // コマンドエラー
        public const int ERR_CC_RECEIVE = 141; // 受信バッファ オーバーフロー
        public const int ERR_CC_FORMAT = 142; // フォーマットエラー

        //状態要求コマンドエラー番号
        public const int ERR_SS_CS = 161; // サムチェックエラー
        public const int ERR_SS_PA = 162; // 引数エラー
        public const int ERR_SS_PT = 163; // 引数エラー
        public const int ERR_SS_PS = 164; // 引数エラー
        public const int ERR_SS_GC = 165; // 外字データ登録エラー
        public const int ERR_SS_SET = 169; // 設定モードエラー
        /// <summary>
        /// ERR_IS_NORESPONSE has a different prefix but still falls inside the 161–191 status
        /// request range.
        /// </summary>
        public const int ERR_IS_NORESPONSE = 191; // プリンタから応答なし

        // オーバーレイ、外字、ログに関するエラー
        public const int ERR_OVERLAY_READ = 201; // オーバーレイ付加情報読込みエラー
        public const int ERR_OVERLAY_NOSET = 202; // オーバーレイファイルが指定されていない
        public const int ERR_OVERLAY_OPEN = 203; // オーバーレイファイルのオープンエラー
        public const int ERR_GAIJI_READ = 211; // 外字の登録が無いか、外字ファイルが不正
        public const int ERR_LOG_WRITE = 221; // ログ書き込みエラー
        public const int ERR_OVERLAY_PATH = 251; // 指定されたパスが存在しない
        public const int ERR_OVERLAY_PTN = 252; // 指定されたファイル拡張子が存在しない
        public const int ERR_OVERLAY_PRTYPE = 253; // プリンタの指定が異常（指定された文字列がIMPRINTファイル内で一致しない）
        public const int ERR_OVERLAY_INDEX = 254; // 指定されたパターン番号がIMPRINTファイル内に存在しない
        public const int ERR_OVERLAY_IMG = 255; // バッファにビットマップストレージファイル外字登録エラー
        public const int ERR_OVERLAY_NOPRTYPE = 256; // プリンタ指定が無い（IMPRINTファイル中にプリンタ形式が無い）
        public const int ERR_GFILE_NOSET = 261; // (未使用エラーコード)
        public const int ERR_GAIJI_MAPPING = 262; // 外字ファイルを特定できない
        public const int ERR_LOG_PATH = 271; // （PATHが無い為）LOG出力に失敗
        public const int ERR_PARAMETER = 272; // ライブラリでのパラメータチェックに違反している場合



        // プリンタ印刷制御関数エラー（PrintSP関数）
        public const int ERR_PR_FC00010 = 301;  // オーバーレイファイルが樹立されていない
        public const int ERR_PR_FC00100 = 302;  // ロール紙発行なしが指定されている
        public const int ERR_PR_FC00110 = 303;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない
        public const int ERR_PR_FC01000 = 304;  // プリンタの機種と印刷関数の使用不可
        public const int ERR_PR_FC01010 = 305;  // オーバーレイファイルが樹立されていない＆プリンタの機種と印刷関数の使用不可
        public const int ERR_PR_FC01100 = 306;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可
        public const int ERR_PR_FC01110 = 307;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない＆プリンタの機種と印刷関数の使用不可
        public const int ERR_PR_FC10000 = 308;  // PCの日時がシステムの有効期間（2007/04/01～）外
        public const int ERR_PR_FC10010 = 309;  // オーバーレイファイルが樹立されていない＆システム有効期間外
        public const int ERR_PR_FC10100 = 310;  // ロール紙発行なし＆システム有効期間外
        public const int ERR_PR_FC10110 = 311;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない＆システム有効期間外
        public const int ERR_PR_FC11000 = 312;  // プリンタの機種と印刷関数の使用不可＆システム有効期間外
        public const int ERR_PR_FC11010 = 313;  // オーバーレイファイルが樹立されていない＆プリンタの機種と印刷関数の使用不可＆システム有効期間外
        public const int ERR_PR_FC11100 = 314;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システム有効期間外
        public const int ERR_PR_FC11110 = 315;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない＆プリンタの機種と印刷関数の使用不可＆システム有効期間外
        /// <summary>
        /// ERR_PR_FC00001 (five digits, 316) and ERR_PR_FC000001 (six digits, 332) are different
        /// codes with different meanings. The names differ by only one zero, so check the digit
        /// count when picking one.
        /// </summary>
        public const int ERR_PR_FC00001 = 316;  // システムが更新されている
        public const int ERR_PR_FC00011 = 317;  // オーバーレイファイルが樹立されていない＆システムが更新されている
        public const int ERR_PR_FC00101 = 318;  // ロール紙発行なし＆システムが更新されている
        public const int ERR_PR_FC00111 = 319;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない＆システムが更新されている
        public const int ERR_PR_FC01001 = 320;  // プリンタの機種と印刷関数の使用不可＆システムが更新されている
        public const int ERR_PR_FC01011 = 321;  // オーバーレイファイルが樹立されていない＆プリンタの機種と印刷関数の使用不可＆システムが更新されている
        public const int ERR_PR_FC01101 = 322;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システムが更新されている
        public const int ERR_PR_FC01111 = 323;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない＆プリンタの機種と印刷関数の使用不可＆システムが更新されている
        public const int ERR_PR_FC10001 = 324;  // PCの日時がシステムの有効期間（2007/04/01～）外＆システムが更新されている
        public const int ERR_PR_FC10011 = 325;  // オーバーレイファイルが樹立されていない＆システム有効期間外＆システムが更新されている
        public const int ERR_PR_FC10101 = 326;  // ロール紙発行なし＆システム有効期間外＆システムが更新されている
        public const int ERR_PR_FC10111 = 327;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない＆システム有効期間外＆システムが更新されている
        public const int ERR_PR_FC11001 = 328;  // プリンタの機種と印刷関数の使用不可＆システム有効期間外＆システムが更新されている
        public const int ERR_PR_FC11011 = 329;  // オーバーレイファイルが樹立されていない＆プリンタの機種と印刷関数の使用不可＆システム有効期間外＆システムが更新されている
        public const int ERR_PR_FC11101 = 330;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システム有効期間外＆システムが更新されている
        public const int ERR_PR_FC11111 = 331;  // ロール紙の発行なし＆オーバーレイファイルの樹立がされていない＆プリンタの機種と印刷関数の使用不可＆システム有効期間外＆システムが更新されている
        /// <summary>
        /// From 332 on, the names have six digits and each comment adds the write-area condition.
        /// From 348 on, the overlay-consistency condition takes that place.
        /// </summary>
        public const int ERR_PR_FC000001 = 332;  // 認証錠の書き込みエリア無し
        public const int ERR_PR_FC000101 = 333;  // ロール紙発行なし＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC001001 = 334;  // プリンタの機種と印刷関数の使用不可＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC001101 = 335;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC010001 = 336;  // PCの日時がシステムの有効期間（2007/04/01～）外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC010101 = 337;  // ロール紙発行なし＆システム有効期間外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC011001 = 338;  // プリンタの機種と印刷関数の使用不可＆システム有効期間外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC011101 = 339;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システム有効期間外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC100001 = 340;  // システムが更新されている＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC100101 = 341;  // ロール紙発行なし＆システムが更新されている＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC101001 = 342;  // プリンタの機種と印刷関数の使用不可＆システムが更新されている＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC101101 = 343;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システムが更新されている＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC110001 = 344;  // システムが更新されている＆システム有効期間外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC110101 = 345;  // ロール紙発行なし＆システムが更新されている＆システム有効期間外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC111001 = 346;  // プリンタの機種と印刷関数の使用不可＆システムが更新されている＆システム有効期間外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC111101 = 347;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システムが更新されている＆システム有効期間外＆認証錠の書き込みエリア無し
        public const int ERR_PR_FC000011 = 348;  // システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC000111 = 349;  // ロール紙発行なし＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC001011 = 350;  // プリンタの機種と印刷関数の使用不可＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC001111 = 351;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC010011 = 352;  // PCの日時がシステムの有効期間（2007/04/01～）外＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC010111 = 353;  // ロール紙発行なし＆システム有効期間外＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC011011 = 354;  // プリンタの機種と印刷関数の使用不可＆システム有効期間外＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC011111 = 355;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システム有効期間外＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC100011 = 356;  // システムが更新されている＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC100111 = 357;  // ロール紙発行なし＆システムが更新されている＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC101011 = 358;  // プリンタの機種と印刷関数の使用不可＆システムが更新されている＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC101111 = 359;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システムが更新されている＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC110011 = 360;  // システムが更新されている＆システム有効期間外＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC110111 = 361;  // ロール紙発行なし＆システムが更新されている＆システム有効期間外＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC111011 = 362;  // プリンタの機種と印刷関数の使用不可＆システムが更新されている＆システム有効期間外＆システムのオーバーレイファイルの整合性
        public const int ERR_PR_FC111111 = 363;  // ロール紙発行なし＆プリンタの機種と印刷関数の使用不可＆システムが更新されている＆システム有効期間外＆システムのオーバーレイファイルの整合性

        //印刷用パラメータエラー
        public const int ERR_FIELDNO = 401;  // フィールドナンバーエラー
        public const int ERR_ROWPOS = 402;  // 縦軸ポジションエラー
        public const int ERR_COLPOS = 403;  // 横位置ポジションエラー
        public const int ERR_LKIND = 404;  // 線種エラー
        public const int ERR_LWIDTH = 405;  // 線幅エラー
        public const int ERR_CFONT1 = 406;  // 文字フォント１エラー
        public const int ERR_CFONT2 = 407;  // 文字フォント２エラー
        public const int ERR_CPITCH = 408;  // 文字ピッチエラー
        public const int ERR_CRATE = 409;  // 文字比エラー
        public const int ERR_CDIR = 410;  // 文字方向エラー
        public const int ERR_DENSITY = 411;  // 濃度指定エラー
        public const int ERR_PRECISION = 412;  // 描画精度指定エラー

        // バッファオーバーエラー
        public const int ERR_BUFOVRFLOW = 500; // バッファオーバーエラー
        
        /// <summary>
        /// The DLL is located and bound by name on the first call to an entry point, not when the
        /// class loads. A missing library or export therefore throws DllNotFoundException or
        /// EntryPointNotFoundException at that first call. No declaration sets SetLastError, so the
        /// int return values are the error channel.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int PrnInit(byte[] OvlFileName);
        [DllImport("PrintLib.dll")]
        public static extern int PrnDeInit();
        /// <summary>
        /// SetLogFile follows the same byte[] rule as PrnInit for its path. The level argument is
        /// passed through as a plain int.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int SetLogFile(byte[] szFilePath, int level);
        [DllImport("PrintLib.dll")]
        public static extern int GetErrInfo();
        /// <summary>
        /// Each ref int is passed as a pointer to the caller's variable, so all three results can
        /// be read after one call. C# requires each variable to be assigned before it is passed.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int GetPRLibStatus(ref int iState, ref int iTotal, ref int iFin);
        [DllImport("PrintLib.dll")]
        public static extern int PrintSP(int iAck);
        /// <summary>
        /// SetSPParameterEx takes the same first four ints as SetSPParameter and adds iPl1 and
        /// iPl2.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int SetSPParameter(int iPa, int iPt, int iCs, int iPs);
        [DllImport("PrintLib.dll")]
        public static extern int SetSPParameterEx(int iPa, int iPt, int iCs, int iPs,int iPl1,int iPl2);
        [DllImport("PrintLib.dll")]
        public static extern int SetPrecision(int iMode);
        [DllImport("PrintLib.dll")]
        public static extern int SetPrinterType(int prType);

        /// <summary>
        /// The iDChg flag appears as the last argument of DrawCharacter, DrawVCharacter, AddData,
        /// AddDataB and SendData. Because strBuf reaches native code as a bare pointer, its extent
        /// has to be conveyed by its contents.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int DrawCharacter(int iFldNo, int iRow, int iCol, byte[] strBuf, int iDChg);
        [DllImport("PrintLib.dll")]
        public static extern int DrawVCharacter(int iFldNo, byte[] strBuf, int iDChg);
        /// <summary>
        /// DrawLine, DrawBoxline and DrawLineEx below all take row-then-column int positions.
        /// Invalid positions correspond to ERR_ROWPOS and ERR_COLPOS by name.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int DrawLine(int iRow, int iCol, int iLength, int direction);
        [DllImport("PrintLib.dll")]
        public static extern int DrawBoxline(int iRow, int iCol, int iVLength, int iHLength);
        //SP650F/650V共通仕様追加
        [DllImport("PrintLib.dll")]
        public static extern int DrawLineEx(int iRow1, int iCol1, int iRow2, int iCol2);

        /// <summary>
        /// SetCharacterAttribute and GetCharacterAttribute take the same seven values in the same
        /// order, so a value read with the getter can be passed straight back to the setter.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int SetCharacterAttribute
            (int iFont1, int iFont2, int iPitch, int iRate1, int iRate2, int iDir1, int iDir2);
        [DllImport("PrintLib.dll")]
        public static extern int GetCharacterAttribute
            (ref int iFont1, ref int iFont2, ref int iPitch, ref int iRate1, ref int iRate2, ref int iDir1, ref int iDir2);
        /// <summary>
        /// SetLineAttribute and GetLineAttribute use the same by-value and ref pairing as the
        /// character attribute pair above.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int SetLineAttribute(int iKind, int iWidth);
        [DllImport("PrintLib.dll")]
        public static extern int GetLineAttribute(ref int iKind, ref int iWidth);
        [DllImport("PrintLib.dll")]
        public static extern int ClearData();
        [DllImport("PrintLib.dll")]
        public static extern int AddData(byte[] strBuf, int iDChg);
        [DllImport("PrintLib.dll")]
        public static extern int AddDataB(byte[] strBuf, int iDChg);
        /// <summary>
        /// SetOverlayFile passes its path as bytes, so it follows the same encoding and terminator
        /// rule as PrnInit.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int SetOverlayFile(byte[] szFilePath);
        [DllImport("PrintLib.dll")]
        public static extern int RegistOverlay(int itye);
        [DllImport("PrintLib.dll")]
        public static extern int SelectPatern(int iptn);
        [DllImport("PrintLib.dll")]
        public static extern int SelectFormat(byte[] strBuf, int iCustoday);

        [DllImport("PrintLib.dll")]
        public static extern int GetPrintCount(ref byte[] totalCount, ref byte[] printCount);

        /// <summary>
        /// The port name and strBdAdd are byte arrays under the same rule as PrnInit. The baud rate
        /// is unsigned, so a negative value cannot be passed. OpenComEx below takes the same three
        /// arguments plus iFlowType.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int OpenCom(byte[] strPortName, uint ulBaudRate, byte[] strBdAdd);
        //SP650F/650V共通仕様追加
        [DllImport("PrintLib.dll")]
        public static extern int OpenComEx(byte[] strPortName, uint ulBaudRate, byte[] strBdAdd, int iFlowType);

        [DllImport("PrintLib.dll")]
        public static extern int CloseCom();
        /// <summary>
        /// A blittable byte array is pinned and passed by address. Whatever the native code writes
        /// into stroBuf therefore lands in the caller's array, which must be allocated before the
        /// call. uloSize is passed by reference, so the native side can change it.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int SendData(
            byte[] striBuf,
            uint uliSize,
            uint ulResponce,
            byte[] stroBuf,
            ref uint uloSize,
            uint ulTime,
            int iDChg
            );
        /// <summary>
        /// The timeout here is a signed int, while SendData's ulTime is unsigned. Converting
        /// between the two needs a cast.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int SetTimeout(int nTimeout);

        /// <summary>
        /// RequestSP passes its buffer as a pointer only, like every other byte[] argument in this
        /// class.
        /// </summary>
        [DllImport("PrintLib.dll")]
        public static extern int RequestSP(byte[] strBuf);
    }
}
