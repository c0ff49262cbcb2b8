namespace csLPG
{
    // 仮 (compile shell): issue 3 で本物にする
    class MainFormSub
    {
        public static void checkTbl() { }
        public static void checkTbl2() { }
        public static void compressDb() { }
    }
}
