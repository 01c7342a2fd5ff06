namespace RAD
{
    /// <summary>the site's messages by code: lang 0 = en, 1 = fa</summary>
    public static class AllMessages
    {
        /// <summary>
        /// Unknown codes return "", here and in getFarsiMessage.
        /// </summary>
        public static string getEnglishMessage(int code)
        {
            switch (code)
            {
                case 101: return "This user name is already taken, please choose another one.";
                case 103: return "The user name or password is wrong.";
                case 104: return "An error occurred, please try again.";
                // Codes 12 and 13 are fragments with leading or trailing spaces, so an order code
                // and a payment reference can be joined between them.
                case 12: return "Your order with code ";
                case 13: return " is paid. Payment reference: ";
                case 14: return "Thank you, your order has been registered.";
            }
            return "";
        }

        public static string getFarsiMessage(int code)
        {
            switch (code)
            {
                case 101: return "این نام کاربری قبلا ثبت شده است، نام دیگری انتخاب کنید.";
                case 103: return "نام کاربری یا رمز عبور اشتباه است.";
                case 104: return "خطایی رخ داد، دوباره تلاش کنید.";
                case 12: return "سفارش شما با کد ";
                case 13: return " پرداخت شد. شماره پیگیری: ";
                case 14: return "با تشکر، سفارش شما با موفقیت ثبت گردید.";
            }
            return "";
        }

        public static string setmessage(int lang, int code)
        {
            // Any lang other than 0, including 2, gives the Farsi text.
            return lang == 0 ? getEnglishMessage(code) : getFarsiMessage(code);
        }

        public static string settitle(int lang, int code)
        {
            // Titles come from the same table as messages.
            return setmessage(lang, code);
        }
    }
}
