/* 替身（stand-in）：Windows 的 user32.dll 中浮动条用到的两个函数。
   构建成程序目录里的 libuser32.so，Mono 按 DllImport("user32.dll") 找到它。
   这里没有窗口管理器可以接手拖动，两个调用都立即返回。 */
int SendMessage(void *hWnd, int Msg, int wParam, int lParam)
{
    return 0;
}

int ReleaseCapture(void)
{
    return 1;
}
