/*
 * Drives MainActivity on the stub platform, and xUnit builds a new instance for each test. The
 * constructor runs OnCreate and redirects standard output to a StringWriter, which captures each
 * dialog the stub AlertDialog.Show writes. Draw types a number into editText1, taps button1 and
 * returns the text of textView1.
 */
using System;
using System.IO;
using Android.App;
using Android.Widget;
using Xunit;

namespace BelmeTor.Tests
{
    public class MainActivityTests
    {
        private const string Fortune = "中 吉\n\n雨過天晴\n欣欣向榮\n勤奮自守\n非富即貴\n";
        private readonly MainActivity activity = new MainActivity();
        private readonly StringWriter dialogs = new StringWriter();

        public MainActivityTests()
        {
            new Instrumentation().CallActivityOnCreate(activity, null);
            Console.SetOut(dialogs);
        }

        private string Draw(string number)
        {
            activity.FindViewById<EditText>(Resource.Id.editText1).Text = number;
            activity.FindViewById<Button>(Resource.Id.button1).PerformClick();
            return activity.FindViewById<TextView>(Resource.Id.textView1).Text;
        }

        [Theory]
        [InlineData("1234567", Fortune)]
        [InlineData("1234568", "凶帶吉\n\n一切難成\n然亦平安\n穩守緩進\n少得不失\n")]
        public void SevenDigitsShowTheirFortune(string number, string fortune)
        {
            Assert.Equal(fortune, Draw(number));
            // A valid number must show no dialog at all.
            Assert.Empty(dialogs.ToString());
        }

        [Theory]
        [InlineData("", "0", "請輸入最少七個數字 [確定]")]
        [InlineData("12ab567", "12ab567", "請輸入一個沒有任何其他符號的整數 [OK]")]
        [InlineData("99999999999", "99999999999", "請輸入一個沒有任何其他符號的整數 [OK]")]
        public void WrongInputShowsADialogAndKeepsTheFortune(string number, string field, string dialog)
        {
            // A valid draw comes first, so the next asserts can show that wrong input leaves the
            // earlier fortune in textView1.
            Draw("1234567");
            Assert.Equal(Fortune, Draw(number));
            // Empty input is expected to become "0" in the field, while other wrong input stays as
            // it was typed.
            Assert.Equal(field, activity.FindViewById<EditText>(Resource.Id.editText1).Text);
            Assert.Equal(dialog + Environment.NewLine, dialogs.ToString());
        }
    }
}
