/*
 * Runs a single portrait screen where the user types a number and gets back one of twenty fixed
 * fortune texts. OnCreate looks up the layout views, starts the ad banner and attaches a click
 * handler. The handler hides the keyboard, checks the input length, then turns the parsed number
 * into a seed for Random. The seeded draw picks which text fills textView1, so a given input maps
 * to the same text on a given runtime. Parse or range failures fall through to an error dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using Android.Views;
using Android.Gms.Ads;
using Android.Views.InputMethods;
using Android.Content.PM;

namespace BelmeTor
{
    /// <summary>
    /// Launcher activity; the three view fields below are assigned in OnCreate and read only by the
    /// button handler.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true)]
    public class MainActivity : Activity
    {
        private EditText editText1;
        private Button button1;
        private TextView textView1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Window features must be requested before SetContentView, which is why this call
            // precedes the layout inflation.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.activity_main);
            RequestedOrientation = ScreenOrientation.Portrait;
            // AdjustNothing keeps the layout from resizing or panning when the soft keyboard
            // opens.
            Window.SetSoftInputMode(SoftInput.AdjustNothing);

            editText1 = FindViewById<EditText>(Resource.Id.editText1);
            button1 = FindViewById<Button>(Resource.Id.button1);
            textView1 = FindViewById<TextView>(Resource.Id.textView1);

            // The SDK is initialised before the banner request is built and loaded.
            MobileAds.Initialize(this, "ca-app-pub-0000000000000000~0000000000");
            AdView adView = FindViewById<AdView>(Resource.Id.adView);
            AdRequest adRequest = new AdRequest.Builder().Build();
            adView.LoadAd(adRequest);

            button1.Click += delegate {
                InputMethodManager inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                View currentFocus = Window.CurrentFocus;
                // Window focus can be null when no view holds focus, so the keyboard is hidden
                // only when a focused view exists.
                if (currentFocus != null)
                {
                    inputManager.HideSoftInputFromWindow(currentFocus.WindowToken, HideSoftInputFlags.None);
                }
                // Empty input becomes "0", which is one character long and so always takes the
                // too-short branch below.
                if (String.IsNullOrEmpty(editText1.Text))
                {
                    editText1.Text = "0";
                }
                // Length counts characters, not digits, so inputs like "-123456" or "12345.6" pass
                // this check and reach Double.Parse.
                if (editText1.Text.Length < 7)
                {
                    var alert = new AlertDialog.Builder(this).Create();
                    alert.SetTitle("請輸入最少七個數字");
                    // The handler does nothing; the dialog button's default dismissal closes the
                    // alert.
                    alert.SetButton("確定", (c,ev) =>
                    {
                        
                        return;
                    });
                    alert.Show();
                }
                else
                {
                    try
                    {
                        // Double.Parse throws on non-numeric text and Convert.ToInt32 throws on
                        // values outside the int range; both land in the catch block.
                        double dnum = Double.Parse(editText1.Text);
                        dnum = dnum + 39283;
                        // Convert.ToInt32 rounds to nearest rather than truncating: "12345.6"
                        // gives 12345.6 + 39283 = 51628.6, which becomes seed 51629.
                        int fnum = Convert.ToInt32(dnum);
                        // Seeding with the derived number makes the draw repeatable, so the same
                        // input produces the same case each time on the same runtime.
                        Random r = new Random(fnum);
                        // Next(1, 21) excludes its upper bound, so randnum is 1 through 20 and
                        // every value matches exactly one case below.
                        int randnum = r.Next(1, 21);
                        switch (randnum)
                        {
                            case 1:
                                textView1.Text = "大 吉\n\n天地開泰\n三才齊聚\n名利雙收\n圓滿成功\n";
                                break;
                            case 2:
                                textView1.Text = "大 吉\n\n貴人相助\n平安成就\n努力向前\n萬事和諧\n";
                                break;
                            case 3:
                                textView1.Text = "上 吉\n\n萬物繁茂\n謙虛守成\n莫信讒言\n一切亨通\n";
                                break;
                            case 4:
                                textView1.Text = "上 吉\n\n搶得先機\n穩中求勝\n以逸待勞\n財貨兩全\n";
                                break;
                            case 5:
                                textView1.Text = "中 吉\n\n雨過天晴\n欣欣向榮\n勤奮自守\n非富即貴\n";
                                break;
                            case 6:
                                textView1.Text = "中 吉\n\n大運將至\n多有收穫\n時機但顯\n一飛沖天\n";
                                break;
                            case 7:
                                textView1.Text = "小 吉\n\n名利難全\n二得其一\n莫過求取\n自有後福\n";
                                break;
                            case 8:
                                textView1.Text = "小 吉\n\n前狼後虎\n凶險非常\n天佑吉人\n化險為夷\n";
                                break;
                            case 9:
                                textView1.Text = "小 吉\n\n起事先困\n枯木逢春\n先祖陰庇\n久後有成\n";
                                break;
                            case 10:
                                textView1.Text = "中 平\n\n艱難多有\n一心向善\n天降甘霖\n回報自知\n";
                                break;
                            case 11:
                                textView1.Text = "中 平\n\n少凶少吉\n平淡難展\n先守後成\n終見日光\n";
                                break;
                            case 12:
                                textView1.Text = "吉帶凶\n\n守舊待時\n謙沖穩固\n苦中求勝\n天道酬勤\n";
                                break;
                            case 13:
                                textView1.Text = "吉帶凶\n\n忍耐求勝\n陰有妨害\n誠心祈求\n神佛護佑\n";
                                break;
                            case 14:
                                textView1.Text = "凶帶吉\n\n前凶後吉\n天助自助\n貴人不顯\n不如求己\n";
                                break;
                            case 15:
                                textView1.Text = "凶帶吉\n\n一切難成\n然亦平安\n穩守緩進\n少得不失\n";
                                break;
                            // Cases 16 through 20 append an extra closing line after the four-line
                            // verse that the other cases do not have.
                            case 16:
                                textView1.Text = "凶\n\n口舌紊亂\n小人挑撥\n謹言慎行\n全身而退\n宜 求 他 數\n";
                                break;
                            case 17:
                                textView1.Text = "凶\n\n上下不和\n擾亂朝綱\n一心守正\n失或復得\n宜 求 他 數\n";
                                break;
                            case 18:
                                textView1.Text = "凶\n\n成功之時\n過滿招損\n他人積怨\n低身保全\n宜 求 他 數\n";
                                break;
                            case 19:
                                textView1.Text = "大 凶\n\n急躁有失\n事緩則圓\n天命有數\n不可妄圖\n宜 求 他 數\n";
                                break;
                            case 20:
                                textView1.Text = "大 凶\n\n草木成灰\n天道違背\n知難而退\n八方不安\n宜 求 他 數\n";
                                break;
                        }
                    }
                    catch (Exception)
                    {

                        // Any exception from parsing, conversion or the draw shows this dialog and
                        // leaves textView1 unchanged.
                        var error = new AlertDialog.Builder(this).Create();
                        error.SetTitle("請輸入一個沒有任何其他符號的整數");
                        error.SetButton("OK", (c, ev) =>
                        {
                         return;
                        });
                        error.Show();



                    }
                    
                }


            };

        }
    }
}
