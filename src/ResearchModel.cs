/*
 * Holds the research feature's saved state in PlayerPrefs, along with its fixed gear price and
 * upgrade tables. Gear counts and gear price tiers are stored per ResearchType under keys built
 * from the enum value's name, while item levels are stored per integer type and index. Gear prices
 * are looked up in gearPrices by tier, either as the raw string for one gear or through BigNum for
 * the batch price. Each upgrade table stores two rows per item: an even row of gear costs followed
 * by an odd row of effect percentages, with one column per level from 0 to 10. GetUpgradeGears and
 * GetUpgradePercentage therefore read the same column from the two rows of one pair.
 * UpgradeItemLevel has no upper cap, so callers have to keep levels within those columns.
 */
using UnityEngine;

//科研所数据
public class ResearchModel : BaseSingleton<ResearchModel>
{
    #region permanent settings
    //科研所齿轮价格
    private string[] gearPrices = { "8.51aa", "14.4aa", "24.6aa", "41.8aa", "71aa", "121aa", "205aa", "349aa", "593aa", "1.01ab", "1.71ab", "2.91ab", "4.95ab", "8.42ab", "14.3ab", "24.3ab", "41.4ab", "70.3ab", "120ab", "203ab", "345ab", "587ab", "998ab", "1.7ac", "2.89ac", "4.91ac", "8.34ac", "14.2ac", "24.1ac", "41ac", "69.6ac", "118ac", "201ac", "342ac", "582ac", "989ac", "1.68ad", "2.86ad", "4.86ad", "8.26ad", "14ad", "23.9ad", "40.6ad", "69ad", "117ad", "199ad", "339ad", "576ad", "979ad", "1.67ae", "2.83ae", "4.81ae", "8.18ae", "13.9ae", "23.6ae", "40.2ae", "68.3ae", "116ae", "197ae", "336ae", "571ae", "970ae", "1.65af", "2.8af", "4.77af", "8.1af", "13.8af", "23.4af", "39.8af", "67.7af", "115af", "196af", "332af", "565af", "961af", "1.63ag", "2.78ag", "4.72ag", "8.02ag", "13.6ag", "23.2ag", "39.4ag", "67ag", "114ag", "194ag", "329ag", "560ag", "952ag", "1.62ah", "2.75ah", "4.68ah", "7.95ah", "13.5ah", "23ah", "39ah", "66.4ah", "113ah", "192ah", "326ah", "554ah", "943ah", "1.6ai", "2.72ai", "4.63ai", "7.87ai", "13.4ai", "22.8ai", "38.7ai", "65.8ai", "112ai", "190ai", "323ai", "549ai", "934ai", "1.59aj", "2.7aj", "4.59aj", "7.8aj", "13.3aj", "22.5aj", "38.3aj", "65.1aj", "111aj", "188aj", "320aj", "544aj", "925aj", "1.57ak", "2.67ak", "4.54ak", "7.72ak", "13.1ak", "22.3ak", "37.9ak", "64.5ak", "110ak", "186ak", "317ak", "539ak", "916ak", "1.56al", "2.65al", "4.5al", "7.65al", "13al", "22.1al", "37.6al", "63.9al", "109al", "185al", "314al", "534al", "907al", "1.54am", "2.62am", "4.46am", "7.58am", "12.9am", "21.9am", "37.2am", "63.3am", "108am", "183am", "311am", "528am", "898am", "1.53an", "2.6an", "4.41an", "7.5an", "12.8an", "21.7an", "36.9an", "62.7an", "107an", "181an", "308an", "523an", "890an", "1.51ao", "2.57ao", "4.37ao", "7.43ao", "12.6ao", "21.5ao", "36.5ao", "62.1ao", "106ao", "179ao", "305ao", "518ao", "881ao", "1.5ap", "2.55ap", "4.33ap", "7.36ap", "12.5ap", "21.3ap", "36.2ap", "61.5ap", "105ap", "178ap", "302ap", "514ap", "873ap", "1.48aq", "2.52aq", "4.29aq", "7.29aq", "12.4aq", "21.1aq", "35.8aq", "60.9aq", "104aq", "176aq", "299aq", "509aq", "865aq", "1.47ar", "2.5ar", "4.25ar", "7.22ar", "12.3ar", "20.9ar", "35.5ar", "60.3ar", "103ar", "174ar", "296ar", "504ar", "856ar", "1.46as", "2.47as", "4.21as", "7.15as", "12.2as", "20.7as", "35.1as", "59.7as", "102as", "173as", "294as", "499as", "848as", "1.44at", "2.45at", "4.17at", "7.08at", "12at", "20.5at", "34.8at", "59.2at", "101at", "171at", "291at", "494at", "840at", "1.43au", "2.43au", "4.13au", "7.02au", "11.9au", "20.3au", "34.5au", "58.6au", "99.6au", "169au", "288au", "489au", "832au", "1.41av", "2.4av", "4.09av", "6.95av", "11.8av", "20.1av", "34.1av", "58av", "98.7av", "168av", "285av", "485av", "824av", "1.4aw", "2.38aw", "4.05aw", "6.88aw", "11.7aw", "19.9aw", "33.8aw", "57.5aw", "97.7aw", "166aw", "282aw", "480aw", "816aw", "1.39ax", "2.36ax", "4.01ax", "6.82ax", "11.6ax", "19.7ax", "33.5ax", "56.9ax", "96.8ax", "165ax", "280ax", "476ax", "809ax", "1.37ay", "2.34ay", "3.97ay", "6.75ay", "11.5ay", "19.5ay", "33.2ay", "56.4ay", "95.9ay", "163ay", "277ay", "471ay", "801ay", "1.36az", "2.31az", "3.93az", "6.69az", "11.4az", "19.3az", "32.9az", "55.9az", "95az", "161az", "274az", "467az", "793az", "1.35ba", "2.29ba", "3.9ba", "6.62ba", "11.3ba", "19.1ba", "32.5ba", "55.3ba", "94.1ba", "160ba", "272ba", "462ba", "786ba", "1.34bb", "2.27bb", "3.86bb", "6.56bb", "11.2bb", "19bb", "32.2bb", "54.8bb", "93.2bb", "158bb", "269bb", "458bb", "778bb", "1.32bc", "2.25bc", "3.82bc", "6.5bc", "11bc", "18.8bc", "31.9bc", "54.3bc", "92.3bc", "157bc", "267bc", "453bc", "771bc", "1.31bd", "2.23bd", "3.79bd", "6.44bd", "10.9bd", "18.6bd", "31.6bd", "53.8bd", "91.4bd", "155bd", "264bd", "449bd", "763bd", "1.3be", "2.21be", "3.75be", "6.38be", "10.8be", "18.4be", "31.3be", "53.2be", "90.5be", "154be", "262be", "445be", "756be", "1.29bf", "2.18bf", "3.71bf", "6.31bf", "10.7bf", "18.2bf", "31bf", "52.7bf", "89.7bf", "152bf", "259bf", "440bf", "749bf", "1.27bg", "2.16bg", "3.68bg", "6.25bg", "10.6bg", "18.1bg", "30.7bg", "52.2bg", "88.8bg", "151bg", "257bg", "436bg", "742bg", "1.26bh", "2.14bh", "3.64bh", "6.19bh", "10.5bh", "17.9bh", "30.4bh", "51.7bh", "88bh", "150bh", "254bh", "432bh", "735bh", "1.25bi", "2.12bi", "3.61bi", "6.14bi", "10.4bi", "17.7bi", "30.1bi", "51.2bi", "87.1bi", "148bi", "252bi", "428bi", "728bi", "1.24bj", "2.1bj", "3.57bj", "6.08bj", "10.3bj", "17.6bj", "29.9bj", "50.8bj", "86.3bj", "147bj", "249bj", "424bj", "721bj", "1.23bk", "2.08bk", "3.54bk", "6.02bk", "10.2bk", "17.4bk", "29.6bk", "50.3bk", "85.5bk", "145bk", "247bk", "420bk", "714bk", "1.21bl", "2.06bl", "3.51bl", "5.96bl", "10.1bl", "17.2bl", "29.3bl", "49.8bl", "84.6bl", "144bl", "245bl", "416bl", "707bl", "1.2bm", "2.04bm", "3.47bm", "5.9bm", "10bm", "17.1bm", "29bm", "49.3bm", "83.8bm", "143bm", "242bm", "412bm", "700bm", "1.19bn", "2.02bn", "3.44bn", "5.85bn", "9.94bn", "16.9bn", "28.7bn", "48.8bn", "83bn", "141bn", "240bn", "408bn", "694bn", "1.18bo", "2bo", "3.41bo", "5.79bo", "9.85bo", "16.7bo", "28.5bo", "48.4bo", "82.2bo", "140bo", "238bo", "404bo", "687bo", "1.17bp", "1.99bp", "3.37bp", "5.74bp", "9.75bp", "16.6bp", "28.2bp", "47.9bp", "81.5bp", "138bp", "235bp", "400bp", "680bp", "1.16bq", "1.97bq", "3.34bq", "5.68bq", "9.66bq", "16.4bq", "27.9bq", "47.5bq", "80.7bq", "137bq", "233bq", "396bq", "674bq", "1.15br", "1.95br", "3.31br", "5.63br", "9.57br", "16.3br", "27.7br", "47br", "79.9br", "136br", "231br", "393br", "667br", "1.13bs", "1.93bs", "3.28bs", "5.57bs", "9.48bs", "16.1bs", "27.4bs", "46.6bs", "79.2bs", "135bs", "229bs", "389bs", "661bs", "1.12bt", "1.91bt", "3.25bt", "5.52bt", "9.39bt", "16bt", "27.1bt", "46.1bt", "78.4bt", "133bt", "227bt", "385bt", "655bt", "1.11bu", "1.89bu", "3.22bu", "5.47bu", "9.3bu", "15.8bu", "26.9bu", "45.7bu", "77.6bu", "132bu", "224bu", "381bu", "649bu", "1.1bv", "1.87bv", "3.19bv", "5.42bv", "9.21bv", "15.7bv", "26.6bv", "45.2bv", "76.9bv", "131bv", "222bv", "378bv", "642bv", "1.09bw", "1.86bw", "3.16bw", "5.36bw", "9.12bw", "15.5bw", "26.4bw", "44.8bw", "76.2bw", "129bw", "220bw", "374bw", "636bw", "1.08bx", "1.84bx", "3.13bx", "5.31bx", "9.03bx", "15.4bx", "26.1bx", "44.4bx", "75.4bx", "128bx", "218bx", "371bx", "630bx", "1.07by", "1.82by", "3.1by", "5.26by", "8.95by", "15.2by", "25.9by", "44by", "74.7by", "127by", "216by", "367by", "624by", "1.06bz", "1.8bz", "3.07bz", "5.21bz", "8.86bz", "15.1bz", "25.6bz", "43.5bz", "74bz", "126bz", "214bz", "364bz", "618bz" };

    //升级齿轮数量及百分比
    private float[,] greenUpgradeGears =
        {
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 23.5f, 27f, 31f, 35f, 39f, 43f, 47.5f, 52f, 56.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 23.5f, 27f, 31f, 35f, 39f, 43f, 47.5f, 52f, 56.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 23.5f, 27f, 31f, 35f, 39f, 43f, 47.5f, 52f, 56.5f }
        };
    /// <summary>
    /// This table uses the same two-rows-per-item layout as the green one, but it has twelve row
    /// pairs, so index runs from 0 to 11 here while the green and red tables take 0 to 17. Every
    /// cost row in all three tables holds the same values: 10 at level 0, then 1, 2, 3, 5 and 7,
    /// then 10 for the remaining levels.
    /// </summary>
    private float[,] blueUpgradeGears =
        {
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 21.5f, 23f, 24.5f, 26f, 27.5f, 29f, 30.5f, 32f, 33.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 21.5f, 23f, 24.5f, 26f, 27.5f, 29f, 30.5f, 32f, 33.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 23.5f, 27f, 31f, 35f, 39f, 43f, 47.5f, 52f, 56.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 10f, 13.5f, 17f, 20.5f, 24f, 27.5f, 31.5f, 35.5f, 39.5f, 43.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 10f, 13.5f, 17f, 20.5f, 24f, 27.5f, 31.5f, 35.5f, 39.5f, 43.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 10f, 12f, 14f, 15.5f, 17f, 18.5f, 20f, 21.5f, 23f, 24.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 40f, 44f, 48.5f, 53f, 57.5f, 62f, 67f, 72f, 77f, 82.5f },
        };
    /// <summary>
    /// Like the green table, this one has eighteen row pairs. The switches in GetUpgradeGears and
    /// GetUpgradePercentage pick it when type is 2, while 0 picks green and 1 picks blue.
    /// </summary>
    private float[,] redUpgradeGears =
    {
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 23.5f, 27f, 31f, 35f, 39f, 43f, 47.5f, 52f, 56.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 23.5f, 27f, 31f, 35f, 39f, 43f, 47.5f, 52f, 56.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 18.5f, 22f, 25.5f, 29.5f, 33.5f, 37.5f, 41.5f, 45.5f, 50f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 15f, 16.5f, 18f, 19.5f, 21f, 22.5f, 24f, 25.5f, 27f, 28.5f },
            { 10, 1, 2, 3, 5, 7, 10, 10, 10, 10, 10 },
            { 0, 20f, 23.5f, 27f, 31f, 35f, 39f, 43f, 47.5f, 52f, 56.5f }
    };
    #endregion

    /// <summary>
    /// 是否已解锁科技所功能
    /// </summary>
    public bool IsResearchUnlocked()
    {
        // Only a stored value of exactly 1 counts as unlocked. A missing key reads as 0, so a
        // fresh install starts locked.
        return PlayerPrefs.GetInt("research_unlock", 0) == 1;
    }

    /// <summary>
    /// 设为已解锁状态
    /// </summary>
    public void SetResearchUnlocked()
    {
        // This writes the key that IsResearchUnlocked reads, and nothing in this class writes it
        // back to 0, so unlocking is one-way here.
        PlayerPrefs.SetInt("research_unlock", 1);
    }

    /// <summary>
    /// 齿轮购买价格
    /// </summary>
    public int[] gearBuyPrices = { 99, 999 };

    /// <summary>
    /// 获取齿轮数量
    /// </summary>
    public int GetResearchGearCount(ResearchType type)
    {
        // String concatenation appends the enum value's name to the key, so each ResearchType has
        // its own counter, which reads 0 until it is first written.
        return PlayerPrefs.GetInt("reseach_gear" + type, 0);
    }

    /// <summary>
    /// 更改齿轮数量    
    /// </summary>
    public bool ChangeResearchGear(ResearchType type, int count)
    {
        bool isChanged = false;

        int currentCount = GetResearchGearCount(type);
        // count is a signed delta: a positive value adds gears and a negative one spends them. A
        // spend that would leave the total below zero is refused and nothing is written. For
        // example, holding 3 and passing -5 gives -2, so the stored count stays 3 and the method
        // returns false.
        if (currentCount + count >= 0)
        {
            // The new total is written only after the check passes, so a false return means the
            // stored count is unchanged.
            PlayerPrefs.SetInt("reseach_gear" + type, currentCount + count);
            isChanged = true;
        }

        return isChanged;
    }

    /// <summary>
    /// 获取当前齿轮购买价格档位
    /// </summary>
    public int GetCurrentGearIndex(ResearchType type)
    {
        // The tier starts at 0 and is used as the index into gearPrices by Get1GearPrice and
        // Get10GearPrice. Its key differs from the gear-count key by the _index part.
        return PlayerPrefs.GetInt("reseach_gear_index" + type, 0);
    }

    /// <summary>
    /// 齿轮价格的档位移动
    /// </summary>
    public void GearIndexMove(ResearchType type, int step)
    {
        int currentIndex = GetCurrentGearIndex(type);
        // step is added with no bounds check. A tier at or past the end of gearPrices makes the
        // price getters return string.Empty, and a negative tier makes them throw
        // IndexOutOfRangeException.
        PlayerPrefs.SetInt("reseach_gear_index" + type, step + currentIndex);
    }

    /// <summary>
    /// 获取购买1个齿轮需要的价格
    /// </summary>
    public string Get1GearPrice(ResearchType type, int index)
    {
        // Only the upper bound is checked: an index at or beyond the table length returns
        // string.Empty instead of a price.
        if (index < gearPrices.Length)
        {
            // The table entry is returned as written, without being parsed into a BigNum.
            return gearPrices[index];
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 获取购买10个齿轮需要的价格
    /// </summary>
    public string Get10GearPrice(ResearchType type, int index)
    {
        if (index < gearPrices.Length)
        {
            // The single-gear price is parsed into a BigNum, multiplied by 286 and formatted with
            // GetStringForShow. For index 0, the result is the display form of the value of
            // "8.51aa" times 286.
            return (new BigNum(gearPrices[index]) * 286f).GetStringForShow();
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 获取升级消耗齿轮数量
    /// </summary>
    public int GetUpgradeGears(int type, int index, int level)
    {
        // count starts at 0, so any type other than 0, 1 or 2 matches no case in the switch and
        // returns 0 gears.
        float count = 0;
        switch (type)
        {
            case 0:
                // Row index * 2 holds the costs for item index. For example, type 0, index 1,
                // level 3 reads greenUpgradeGears[2, 3], which is 3.
                count = greenUpgradeGears[index * 2, level];
                break;
            case 1:
                // The blue table has twelve row pairs while the other two have eighteen, so an
                // index from 12 to 17 works for types 0 and 2 but throws IndexOutOfRangeException
                // here.
                count = blueUpgradeGears[index * 2, level];
                break;
            case 2:
                count = redUpgradeGears[index * 2, level];
                break;
        }
        // The cost rows hold only whole numbers stored as floats, so casting to int drops no
        // fraction.
        return (int)count;
    }

    /// <summary>
    /// 获取提升效果百分比
    /// </summary>
    public float GetUpgradePercentage(int type, int index, int level)
    {
        // As in GetUpgradeGears, a type outside 0 to 2 returns 0 rather than raising an error.
        float per = 0;
        switch (type)
        {
            case 0:
                // Row index * 2 + 1 is the percentage row paired with the cost row. For example,
                // type 0, index 1, level 3 reads greenUpgradeGears[3, 3], which is 48.5. Level 0
                // reads 0 in every percentage row of all three tables.
                per = greenUpgradeGears[index * 2 + 1, level];
                break;
            case 1:
                // The blue percentage rows use the same pairing, so blue item 0 at level 1 reads
                // blueUpgradeGears[1, 1], which is 20.
                per = blueUpgradeGears[index * 2 + 1, level];
                break;
            case 2:
                per = redUpgradeGears[index * 2 + 1, level];
                break;
        }
        return per;
    }

    /// <summary>
    /// 获取样品等级
    /// </summary>
    public int GetUpgradeItemLevel(int type, int index)
    {
        // The key joins type and index with underscores, so type 1 with index 12 gives
        // research_item_level_1_12, which cannot collide with type 11 with index 2. An item that
        // has never been upgraded reads level 0.
        return PlayerPrefs.GetInt("research_item_level_" + type + "_" + index, 0);
    }

    /// <summary>
    /// 样品等级升级
    /// </summary>
    public void UpgradeItemLevel(int type, int index)
    {
        int currentLevel = GetUpgradeItemLevel(type, index);
        // The level rises by exactly one with no cap. The upgrade tables only have columns for
        // levels 0 to 10, so passing a level above 10 to GetUpgradeGears or GetUpgradePercentage
        // throws IndexOutOfRangeException.
        PlayerPrefs.SetInt("research_item_level_" + type + "_" + index, currentLevel + 1);
    }
}
