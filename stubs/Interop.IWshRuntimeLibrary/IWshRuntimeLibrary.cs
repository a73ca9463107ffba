// 替身（stand-in）：Windows Script Host 互操作程序集 Interop.IWshRuntimeLibrary.dll。
// 更新程序启动时只检查此文件存在，两个程序都不使用其中的类型，所以这里是空的程序集。
namespace IWshRuntimeLibrary
{
}
