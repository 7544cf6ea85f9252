/*
 * Process-wide static flag that starts as true and stays so until some code sets it to false.
 */
namespace GibUserAccount.WinForm.Classes
{
    public static class IsOpenAndCloseActivation
    {
        public static bool IsOpen { get; set; } = true;
    }
}
