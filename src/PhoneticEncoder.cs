/*
 * Builds output text from short input strings through exact-match lookup tables, then assembles
 * longer results from those lookups. EncodeLetter maps one input string and EncodeDigraph a
 * two-character one; EncodeSegment pads a short value and joins the letter lookup of its first
 * character to the digraph lookup of the next two. EncodeNumber pads its input, cuts it into
 * three-character groups at offsets 0, 3, 6, 9 and 12, and sends each kept group to EncodeSegment,
 * while EncodeDate splits a ten-character value and sends its parts to EncodeNumber and
 * EncodeMonth. Apart from empty strings, every key and output text comes from
 * StringResources.StringDecoder.Get2, and the class holds no fields, so no state passes between
 * calls.
 */
namespace Phonetics
{
    /// <summary>
    /// Has no fields, so an instance carries no state and its public methods may be called in any
    /// order. Its only outside dependencies are StringHasher.ComputeStringHash, which picks switch
    /// cases, and StringResources.StringDecoder.Get2, which supplies every non-empty key, prefix,
    /// separator and output text.
    /// </summary>
    internal class PhoneticEncoder
    {
        /// <summary>
        /// Looks up the output for one input string by exact match against ten keys and returns the
        /// matching output, or an empty string when no key matches. It adds no padding or trimming,
        /// so a value that is not exactly equal to a key matches nothing. EncodeSegment calls it
        /// with the first character of each three-character group.
        /// </summary>
        public string EncodeLetter(string value)
        {
            // Starts empty, so an input that reaches no case, or whose hash lands on a case but
            // whose text differs from that case's key, returns an empty string.
            string result = "";
            // The switch picks a case from the value ComputeStringHash returns for the input, and
            // each case then compares the full string with its key: the hash only narrows the
            // search and the equality test decides the match. A new entry needs both a label equal
            // to the hash of its key and its own equality test, and two keys sharing one hash
            // would have to share one case with two tests, since a label may appear only once.
            switch (StringHasher.ComputeStringHash(value))
            {
                case 890022063:
                    // Get2 is called each time a lookup lands on this case; the class keeps no
                    // copy of the key text.
                    if (value == StringResources.StringDecoder.Get2(-1773599382 ^ -1773597628))
                    {
                        // This key maps to an empty output, so a caller sees the same result for
                        // it as for an input that matches no key at all.
                        result = "";
                    }
                    // C# cases never fall through, so when the equality test fails, break leaves
                    // the switch with result still empty and no other case's key is tried.
                    break;
                case 873244444:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(434801405)) ^ -434799561))
                    {
                        result = StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26104618);
                    }
                    break;
                case 923577301:
                    if (value == StringResources.StringDecoder.Get2(-1491130382 ^ -1491125338))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539646030);
                    }
                    break;
                case 906799682:
                    if (value == StringResources.StringDecoder.Get2(2144716526 ^ 2144721538))
                    {
                        result = StringResources.StringDecoder.Get2(-2101873943 ^ -2102097489);
                    }
                    break;
                case 822911587:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607879932))
                    {
                        result = StringResources.StringDecoder.Get2(825172446 ^ 824990348);
                    }
                    break;
                case 806133968:
                    if (value == StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104301911))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438191050);
                    }
                    break;
                case 856466825:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410292241))
                    {
                        result = StringResources.StringDecoder.Get2(1035180567 ^ 1035002215);
                    }
                    break;
                case 839689206:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084670581))
                    {
                        result = StringResources.StringDecoder.Get2(483099668 ^ 482934632);
                    }
                    break;
                case 1024243015:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221880178))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69095938);
                    }
                    break;
                case 1007465396:
                    if (value == StringResources.StringDecoder.Get2(-321811407 ^ -321810139))
                    {
                        result = StringResources.StringDecoder.Get2(-215354698 ^ -215316178);
                    }
                    break;
            }
            // At most one case can set result, because each label appears once and every case ends
            // in break.
            return result;
        }

        /// <summary>
        /// Maps a two-character input to its output by the same hash-then-equals lookup as
        /// EncodeLetter, over a larger table. It returns an empty string for an empty input or for
        /// any value that matches no key. EncodeSegment passes it characters one and two of each
        /// three-character group, and a one-character input is first given a Get2 prefix so that it
        /// can be looked up.
        /// </summary>
        public string EncodeDigraph(string value)
        {
            string result = "";
            // An empty input returns at once; without this check the prefix step below would never
            // be reached for it, but the lookup would run on an empty string.
            if (value.Length == 0)
            {
                return "";
            }
            if (value.Length == 1)
            {
                // Only a length of exactly one gets the prefix. A value of two or more characters
                // goes to the lookup unchanged and is found only if it equals a key exactly.
                value = StringResources.StringDecoder.Get2(304955306 ^ 304952964) + value;
            }
            // The hash is taken after the prefix step, so for a one-character input the prefix is
            // part of the text the keys must match.
            switch (StringHasher.ComputeStringHash(value))
            {
                case 569209421:
                    if (value == StringResources.StringDecoder.Get2(558172860 ^ 558170484))
                    {
                        // Like the first EncodeLetter entry, this key yields an empty output that
                        // a caller cannot tell apart from no match.
                        result = "";
                    }
                    break;
                case 552431802:
                    if (value == StringResources.StringDecoder.Get2(-303464120 ^ -303513668))
                    {
                        result = StringResources.StringDecoder.Get2(-1111184737 ^ -1110978245);
                    }
                    break;
                case 535654183:
                    // unchecked has no effect on a sum that stays inside the int range, as this
                    // one does; it matters only where constant arithmetic would overflow and
                    // otherwise fail to compile.
                    if (value == StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607954112))
                    {
                        result = StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75701060);
                    }
                    break;
                case 518876564:
                    if (value == StringResources.StringDecoder.Get2(-988135319 ^ -988054011))
                    {
                        result = StringResources.StringDecoder.Get2(1555794134 ^ 1555624802);
                    }
                    break;
                case 502098945:
                    if (value == StringResources.StringDecoder.Get2(-641718003 ^ -641657071))
                    {
                        result = StringResources.StringDecoder.Get2(-1685278616 ^ -1685074988);
                    }
                    break;
                case 485321326:
                    if (value == StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508494684))
                    {
                        result = StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189547394);
                    }
                    break;
                case 468543707:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607954232))
                    {
                        result = StringResources.StringDecoder.Get2(1033048344 ^ 1032874698);
                    }
                    break;
                case 451766088:
                    if (value == StringResources.StringDecoder.Get2(1876806811 ^ 1876750783))
                    {
                        result = StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741499834);
                    }
                    break;
                case 434988469:
                    if (value == StringResources.StringDecoder.Get2(-1685278616 ^ -1685221972))
                    {
                        result = StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75701004);
                    }
                    break;
                case 418210850:
                    if (value == StringResources.StringDecoder.Get2(1381694327 ^ 1381630473))
                    {
                        result = StringResources.StringDecoder.Get2(483099668 ^ 482934778);
                    }
                    break;
                // The labels are not in numeric order. Order has no effect because the switch
                // jumps straight to the label equal to its value, so a new entry may go anywhere
                // in the list, but a repeated label is a compile error.
                case 468396612:
                    if (value == StringResources.StringDecoder.Get2(-1206498048 ^ -1206493968))
                    {
                        result = StringResources.StringDecoder.Get2(1527906438 ^ 1527872368);
                    }
                    break;
                case 485174231:
                    if (value == StringResources.StringDecoder.Get2(-213156707 ^ -213160603))
                    {
                        result = StringResources.StringDecoder.Get2(-1773599382 ^ -1773502828);
                    }
                    break;
                case 501951850:
                    if (value == StringResources.StringDecoder.Get2(-360762021 ^ -360765605))
                    {
                        result = StringResources.StringDecoder.Get2(-303464120 ^ -303366844);
                    }
                    break;
                case 518729469:
                    if (value == StringResources.StringDecoder.Get2(537376840 ^ 537373248))
                    {
                        result = StringResources.StringDecoder.Get2(788054975 ^ 788250531);
                    }
                    break;
                case 401286136:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(434801405)) ^ -434804973))
                    {
                        result = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863330161);
                    }
                    break;
                case 418063755:
                    if (value == StringResources.StringDecoder.Get2(1579309698 ^ 1579305114))
                    {
                        result = StringResources.StringDecoder.Get2(-1714738866 ^ -1714924172);
                    }
                    break;
                case 434841374:
                    if (value == StringResources.StringDecoder.Get2(1275408909 ^ 1275404333))
                    {
                        result = StringResources.StringDecoder.Get2(1061460707 ^ 1061676713);
                    }
                    break;
                case 451618993:
                    if (value == StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741571144))
                    {
                        result = StringResources.StringDecoder.Get2(1394496017 ^ 1394421323);
                    }
                    break;
                case 334175660:
                    if (value == StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243945481))
                    {
                        result = StringResources.StringDecoder.Get2(176115720 ^ 175909998);
                    }
                    break;
                case 350953279:
                    if (value == StringResources.StringDecoder.Get2(-1042894586 ^ -1042898114))
                    {
                        result = StringResources.StringDecoder.Get2(-317707171 ^ -317501393);
                    }
                    break;
                // This label and several below exceed int.MaxValue (2,147,483,647), so the value
                // ComputeStringHash returns must be of an unsigned or wider integer type; a label
                // outside the switch type's range is rejected at compile time.
                case 2381486463:
                    // unchecked is needed here because 158234570 minus -2059050397 is
                    // 2,217,284,967, beyond int.MaxValue; the constant wraps around instead of
                    // being a compile-time overflow error, and the wrapped value is what the XOR
                    // uses.
                    if (value == StringResources.StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278258148))
                    {
                        result = StringResources.StringDecoder.Get2(558172860 ^ 558265916);
                    }
                    break;
                case 2364708844:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717525197))
                    {
                        result = StringResources.StringDecoder.Get2(1579309698 ^ 1579230734);
                    }
                    break;
                case 2415041701:
                    if (value == StringResources.StringDecoder.Get2(997024041 ^ 997028729))
                    {
                        result = StringResources.StringDecoder.Get2(176115720 ^ 175910058);
                    }
                    break;
                case 2398264082:
                    if (value == StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077685953))
                    {
                        result = StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443995470);
                    }
                    break;
                case 2314375987:
                    if (value == StringResources.StringDecoder.Get2(333886091 ^ 333881579))
                    {
                        result = StringResources.StringDecoder.Get2(-1166804069 ^ -1167030443);
                    }
                    break;
                case 2297598368:
                    if (value == StringResources.StringDecoder.Get2(168982294 ^ 168977790))
                    {
                        result = StringResources.StringDecoder.Get2(-1714738866 ^ -1714924122);
                    }
                    break;
                case 2347931225:
                    if (value == StringResources.StringDecoder.Get2(1555794134 ^ 1555798694))
                    {
                        result = StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827588132);
                    }
                    break;
                case 2331153606:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084668113))
                    {
                        result = StringResources.StringDecoder.Get2(-1685278616 ^ -1685074562);
                    }
                    break;
                case 2515707415:
                    if (value == StringResources.StringDecoder.Get2(-2101873943 ^ -2101878679))
                    {
                        result = StringResources.StringDecoder.Get2(-213156707 ^ -213384781);
                    }
                    break;
                case 2498929796:
                    if (value == StringResources.StringDecoder.Get2(997024041 ^ 997028769))
                    {
                        result = StringResources.StringDecoder.Get2(1579309698 ^ 1579231172);
                    }
                    break;
                case 2280673654:
                    if (value == StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850630256))
                    {
                        result = StringResources.StringDecoder.Get2(-641718003 ^ -641510319);
                    }
                    break;
                case 2297451273:
                    if (value == StringResources.StringDecoder.Get2(-929602541 ^ -929597813))
                    {
                        result = StringResources.StringDecoder.Get2(1922056601 ^ 1922252029);
                    }
                    break;
                case 2247118416:
                    if (value == StringResources.StringDecoder.Get2(611803538 ^ 611808050))
                    {
                        result = StringResources.StringDecoder.Get2(-939854242 ^ -939947224);
                    }
                    break;
                case 2263896035:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410290809))
                    {
                        result = StringResources.StringDecoder.Get2(781149436 ^ 780933492);
                    }
                    break;
                case 2347784130:
                    if (value == StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257433617))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45313163);
                    }
                    break;
                case 2364561749:
                    if (value == StringResources.StringDecoder.Get2(-1400541911 ^ -1400537199))
                    {
                        result = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863330027);
                    }
                    break;
                case 2314228892:
                    if (value == StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40410356))
                    {
                        result = StringResources.StringDecoder.Get2(48350555 ^ 48412831);
                    }
                    break;
                case 2331006511:
                    if (value == StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -25072349))
                    {
                        result = StringResources.StringDecoder.Get2(-1773599382 ^ -1773504324);
                    }
                    break;
                case 2414894606:
                    if (value == StringResources.StringDecoder.Get2(-1206498048 ^ -1206422660))
                    {
                        result = StringResources.StringDecoder.Get2(333886091 ^ 333827937);
                    }
                    break;
                case 2431672225:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028785800))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41985701);
                    }
                    break;
                case 2313390249:
                    if (value == StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077742485))
                    {
                        result = StringResources.StringDecoder.Get2(580859302 ^ 580668342);
                    }
                    break;
                case 2296612630:
                    if (value == StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -25072213))
                    {
                        result = StringResources.StringDecoder.Get2(961487082 ^ 961306352);
                    }
                    break;
                case 2279835011:
                    if (value == StringResources.StringDecoder.Get2(-641718003 ^ -641657791))
                    {
                        result = StringResources.StringDecoder.Get2(-321811407 ^ -321719777);
                    }
                    break;
                case 2263057392:
                    if (value == StringResources.StringDecoder.Get2(961487082 ^ 961421030))
                    {
                        result = StringResources.StringDecoder.Get2(-1300382216 ^ -1300315206);
                    }
                    break;
                case 2380500725:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410297895))
                    {
                        result = StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54884972);
                    }
                    break;
                case 2363723106:
                    if (value == StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54999558))
                    {
                        result = StringResources.StringDecoder.Get2(-1400541911 ^ -1400499385);
                    }
                    break;
                case 2346945487:
                    if (value == StringResources.StringDecoder.Get2(-317707171 ^ -317648143))
                    {
                        result = StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26105474);
                    }
                    break;
                case 2330167868:
                    if (value == StringResources.StringDecoder.Get2(-360762021 ^ -360838289))
                    {
                        result = StringResources.StringDecoder.Get2(-765252198 ^ -765439230);
                    }
                    break;
                case 2447611201:
                    if (value == StringResources.StringDecoder.Get2(-299622970 ^ -299555942))
                    {
                        result = StringResources.StringDecoder.Get2(1308798499 ^ 1308741773);
                    }
                    break;
                case 2430833582:
                    if (value == StringResources.StringDecoder.Get2(788054975 ^ 788135059))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41985439);
                    }
                    break;
                case 2212577440:
                    if (value == StringResources.StringDecoder.Get2(611803538 ^ 611784600))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074071834);
                    }
                    break;
                case 2229355059:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221938014))
                    {
                        result = StringResources.StringDecoder.Get2(-450545538 ^ -450476392);
                    }
                    break;
                case 2246132678:
                    if (value == StringResources.StringDecoder.Get2(-1491130382 ^ -1491199514))
                    {
                        result = StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189548216);
                    }
                    break;
                case 2262910297:
                    if (value == StringResources.StringDecoder.Get2(-939854242 ^ -939800422))
                    {
                        result = StringResources.StringDecoder.Get2(-1111184737 ^ -1110977143);
                    }
                    break;
                case 2279687916:
                    if (value == StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850573652))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866584399);
                    }
                    break;
                case 2296465535:
                    // A left shift on int drops any bits moved past bit 31 without an overflow
                    // check, so this constant needs no unchecked even though 1369725996 times 8
                    // would not fit in an int.
                    if (value == StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927029516))
                    {
                        result = StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257641963);
                    }
                    break;
                case 2313243154:
                    if (value == StringResources.StringDecoder.Get2(-38185746 ^ -38246070))
                    {
                        result = StringResources.StringDecoder.Get2(1655987254 ^ 1656169298);
                    }
                    break;
                case 2330020773:
                    if (value == StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912822164))
                    {
                        result = StringResources.StringDecoder.Get2(-215354698 ^ -215314998);
                    }
                    break;
                case 2346798392:
                    if (value == StringResources.StringDecoder.Get2(-988135319 ^ -988053667))
                    {
                        result = StringResources.StringDecoder.Get2(1061460707 ^ 1061676405);
                    }
                    break;
                case 2363576011:
                    if (value == StringResources.StringDecoder.Get2(-988135319 ^ -988053955))
                    {
                        result = StringResources.StringDecoder.Get2(-765252198 ^ -765439446);
                    }
                    break;
                case 367583803:
                    if (value == StringResources.StringDecoder.Get2(1813535847 ^ 1813603003))
                    {
                        result = StringResources.StringDecoder.Get2(-299622970 ^ -299408882);
                    }
                    break;
                case 350806184:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497900989))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028901054);
                    }
                    break;
                case 401139041:
                    if (value == StringResources.StringDecoder.Get2(1555794134 ^ 1555740250))
                    {
                        result = StringResources.StringDecoder.Get2(2121695152 ^ 2121597014);
                    }
                    break;
                case 384361422:
                    if (value == StringResources.StringDecoder.Get2(545814328 << 4 ^ 143019324))
                    {
                        result = StringResources.StringDecoder.Get2(-2025282747 ^ -2025071425);
                    }
                    break;
                case 434694279:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45129471))
                    {
                        result = StringResources.StringDecoder.Get2(545814328 << 4 ^ 142930830);
                    }
                    break;
                case 417916660:
                    if (value == StringResources.StringDecoder.Get2(-299622970 ^ -299556038))
                    {
                        result = StringResources.StringDecoder.Get2(340096699 ^ 340194973);
                    }
                    break;
                case 468249517:
                    if (value == StringResources.StringDecoder.Get2(774274464 ^ 774325028))
                    {
                        result = StringResources.StringDecoder.Get2(-1730860563 ^ -1730762287);
                    }
                    break;
                case 451471898:
                    if (value == StringResources.StringDecoder.Get2(1033048344 ^ 1032990636))
                    {
                        result = StringResources.StringDecoder.Get2(-988135319 ^ -988168135);
                    }
                    break;
                case 233362851:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828947039))
                    {
                        result = StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75751562);
                    }
                    break;
                case 216585232:
                    if (value == StringResources.StringDecoder.Get2(-360762021 ^ -360838281))
                    {
                        result = StringResources.StringDecoder.Get2(-1857935498 ^ -1857968374);
                    }
                    break;
                case 2414203058:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586335275))
                    {
                        result = StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581286708);
                    }
                    break;
                case 2430980677:
                    if (value == StringResources.StringDecoder.Get2(-1218831053 ^ -1218764617))
                    {
                        result = StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40509758);
                    }
                    break;
                case 2380647820:
                    if (value == StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314993013))
                    {
                        result = StringResources.StringDecoder.Get2(1394496017 ^ 1394463399);
                    }
                    break;
                case 2397425439:
                    if (value == StringResources.StringDecoder.Get2(223768260 ^ 223826728))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314889439);
                    }
                    break;
                case 2347092582:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121887932))
                    {
                        result = StringResources.StringDecoder.Get2(-450545538 ^ -450447208);
                    }
                    break;
                case 2363870201:
                    if (value == StringResources.StringDecoder.Get2(969334008 ^ 969400644))
                    {
                        result = StringResources.StringDecoder.Get2(483099668 ^ 482870550);
                    }
                    break;
                case 2313537344:
                    if (value == StringResources.StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559426955))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45322253);
                    }
                    break;
                case 2330314963:
                    if (value == StringResources.StringDecoder.Get2(-125180007 ^ -125248827))
                    {
                        result = StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24915669);
                    }
                    break;
                // Like every case in this switch, a hash hit whose text differs from the key
                // leaves result empty and moves straight to the return below.
                case 2548424010:
                    if (value == StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 68949860))
                    {
                        result = StringResources.StringDecoder.Get2(-125180007 ^ -125147433);
                    }
                    break;
                case 2565201629:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410234861))
                    {
                        result = StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75751816);
                    }
                    break;
                case 2449582677:
                    if (value == StringResources.StringDecoder.Get2(720940510 ^ 720999338))
                    {
                        result = StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110211664);
                    }
                    break;
                case 2432805058:
                    if (value == StringResources.StringDecoder.Get2(1394496017 ^ 1394569061))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104269949);
                    }
                    break;
                case 2416027439:
                    if (value == StringResources.StringDecoder.Get2(-1685278616 ^ -1685221684))
                    {
                        result = StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827550338);
                    }
                    break;
                case 2399249820:
                    if (value == StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15945508))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45322415);
                    }
                    break;
                case 2382472201:
                    if (value == StringResources.StringDecoder.Get2(-545115440 ^ -545059692))
                    {
                        result = StringResources.StringDecoder.Get2(537376840 ^ 537147806);
                    }
                    break;
                case 2365694582:
                    if (value == StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519862734))
                    {
                        result = StringResources.StringDecoder.Get2(774274464 ^ 774241362);
                    }
                    break;
                case 2348916963:
                    if (value == StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110360132))
                    {
                        result = StringResources.StringDecoder.Get2(2144716526 ^ 2144748770);
                    }
                    break;
                case 2332139344:
                    if (value == StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54999502))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647210543);
                    }
                    break;
                case 2583803629:
                    if (value == StringResources.StringDecoder.Get2(-1166804069 ^ -1166883705))
                    {
                        result = StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40510366);
                    }
                    break;
                case 2567026010:
                    if (value == StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792566710))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586443095);
                    }
                    break;
                case 201234636:
                    if (value == StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189662830))
                    {
                        result = StringResources.StringDecoder.Get2(611803538 ^ 611640290);
                    }
                    break;
                case 218012255:
                    if (value == StringResources.StringDecoder.Get2(-317707171 ^ -317648039))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084704979);
                    }
                    break;
                case 234789874:
                    if (value == StringResources.StringDecoder.Get2(-2025282747 ^ -2025218503))
                    {
                        result = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233526217);
                    }
                    break;
                case 251567493:
                    if (value == StringResources.StringDecoder.Get2(-1436383079 ^ -1436305915))
                    {
                        result = StringResources.StringDecoder.Get2(611803538 ^ 611640112);
                    }
                    break;
                case 134124160:
                    if (value == StringResources.StringDecoder.Get2(1275408909 ^ 1275334497))
                    {
                        result = StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894384970);
                    }
                    break;
                case 150901779:
                    if (value == StringResources.StringDecoder.Get2(1922056601 ^ 1922138109))
                    {
                        result = StringResources.StringDecoder.Get2(333886091 ^ 333787205);
                    }
                    break;
                case 167679398:
                    if (value == StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077743069))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-(434801405)) ^ -434702361);
                    }
                    break;
                case 184457017:
                    if (value == StringResources.StringDecoder.Get2(-1166804069 ^ -1166883241))
                    {
                        result = StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539693454);
                    }
                    break;
                case 335455588:
                    if (value == StringResources.StringDecoder.Get2(-545115440 ^ -545059388))
                    {
                        result = StringResources.StringDecoder.Get2(1922056601 ^ 1922286231);
                    }
                    break;
                case 352233207:
                    if (value == StringResources.StringDecoder.Get2(2121695152 ^ 2121745004))
                    {
                        result = StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927191996);
                    }
                    break;
            }
            // Unmatched or empty input returns the empty string that result was given at the
            // start.
            return result;
        }

        /// <summary>
        /// Encodes one three-character group: the first character goes to EncodeLetter, characters
        /// one and two to EncodeDigraph, and a Get2 separator is placed between them under the test
        /// below. Shorter inputs are padded on the left with Get2 prefixes, an empty input yields
        /// empty, and a padded value equal to one Get2 constant also yields empty. EncodeNumber
        /// calls it on each kept three-character slice of its padded input.
        /// </summary>
        public string EncodeSegment(string value)
        {
            // Empty input returns before padding, so prefixes alone are never encoded as a group.
            if (value.Length == 0)
            {
                return "";
            }
            if (value.Length == 1)
            {
                // The two length checks run one after the other on the updated value, so whenever
                // the first prefix leaves the value at exactly two characters, the second check
                // prefixes it again.
                value = StringResources.StringDecoder.Get2(788054975 ^ 788056183) + value;
            }
            if (value.Length == 2)
            {
                value = StringResources.StringDecoder.Get2(-1105873325 ^ -1105870979) + value;
            }
            // A padded value equal to this constant returns empty before any lookup, so neither
            // lookup output nor the separator appears for it. This test compares the whole value,
            // so an input longer than three characters does not match it unless it is that
            // constant.
            if (value == StringResources.StringDecoder.Get2(-1491130382 ^ -1491130276))
            {
                return "";
            }
            string result = "";
            // The separator is added only when both tests hold: the two-character tail differs
            // from one constant and the first character differs from another. If either part
            // equals its constant, the two lookups are joined with nothing between them.
            // Substring(1, 2) needs at least three characters, which the padding above must
            // supply, or ArgumentOutOfRangeException is thrown.
            if (value.Substring(1, 2) != StringResources.StringDecoder.Get2(1308798499 ^ 1308796395) && value.Substring(0, 1) != StringResources.StringDecoder.Get2(825172446 ^ 825174256))
            {
                result = StringResources.StringDecoder.Get2(1876806811 ^ 1876772939);
            }
            // Joins letter output, optional separator and digraph output in that order. Characters
            // after the third are never read here, so apart from the whole-value test above a
            // longer input encodes the same as its first three characters.
            return EncodeLetter(value.Substring(0, 1)) + result + EncodeDigraph(value.Substring(1, 2));
        }

        /// <summary>
        /// Encodes a value by padding it on the left, cutting it into five three-character groups
        /// and passing each group that differs from its constant to EncodeSegment, with a Get2 text
        /// after each encoded group and a joiner when the rest of the value differs from a
        /// constant. An empty input and one padded value each return a fixed Get2 text, and a fixed
        /// suffix is trimmed at the end. EncodeDate calls it on two- and four-character slices.
        /// </summary>
        public string EncodeNumber(string value)
        {
            // Parts are appended to result in group order, so the output reads from the group at 0
            // to the group at 12.
            string result = "";
            if (value.Length == 0)
            {
                // Empty input returns a fixed text rather than an empty string, unlike
                // EncodeSegment and EncodeDigraph.
                return StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649630551);
            }
            if (value.Length == 1)
            {
                // Each check tests the length the value has after the earlier prefixes, in order
                // from 1 to 14, so a short input may be prefixed several times. The Substring
                // calls below read up to index 14, so these prefixes must bring the value to at
                // least fifteen characters or ArgumentOutOfRangeException is thrown.
                value = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863346707) + value;
            }
            if (value.Length == 2)
            {
                value = StringResources.StringDecoder.Get2(-765252198 ^ -765415694) + value;
            }
            if (value.Length == 3)
            {
                value = StringResources.StringDecoder.Get2(-988135319 ^ -988167185) + value;
            }
            if (value.Length == 4)
            {
                value = StringResources.StringDecoder.Get2(-795374883 ^ -795604609) + value;
            }
            if (value.Length == 5)
            {
                value = StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24915037) + value;
            }
            if (value.Length == 6)
            {
                value = StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41965711) + value;
            }
            if (value.Length == 7)
            {
                value = StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084705091) + value;
            }
            if (value.Length == 8)
            {
                value = StringResources.StringDecoder.Get2(20894861 >> 2 ^ 4994781) + value;
            }
            if (value.Length == 9)
            {
                value = StringResources.StringDecoder.Get2(1156651636 ^ 1156750948) + value;
            }
            if (value.Length == 10)
            {
                value = StringResources.StringDecoder.Get2(304955306 ^ 305052554) + value;
            }
            if (value.Length == 11)
            {
                value = StringResources.StringDecoder.Get2(-1218831053 ^ -1218864867) + value;
            }
            if (value.Length == 12)
            {
                value = StringResources.StringDecoder.Get2(-1218831053 ^ -1218833763) + value;
            }
            if (value.Length == 13)
            {
                value = StringResources.StringDecoder.Get2(304955306 ^ 304952418) + value;
            }
            if (value.Length == 14)
            {
                // An input already fifteen or more characters long skips every padding step, and
                // characters past the fifteenth are read only by the whole-value comparison that
                // follows.
                value = StringResources.StringDecoder.Get2(1922056601 ^ 1922058423) + value;
            }
            if (value == StringResources.StringDecoder.Get2(1275408909 ^ 1275508279))
            {
                // A padded value equal to this constant returns a fixed text at once, ahead of all
                // the group logic below.
                return StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481372964);
            }
            // Slicing a fifteen-character value such as 123456789012345 gives 123 at 0, 456 at 3,
            // 789 at 6, 012 at 9 and 345 at 12. Each group is encoded only when it differs from
            // its constant, so a skipped group adds neither its encoding nor the text that follows
            // it.
            if (value.Substring(0, 3) != StringResources.StringDecoder.Get2(1527906438 ^ 1527910184))
            {
                // The encoded group is followed at once by a Get2 text; each of the first four
                // groups appends its own such text, while the last group at 12 appends none.
                result = result + EncodeSegment(value.Substring(0, 3)) + StringResources.StringDecoder.Get2(-765252198 ^ -765416964);
                // Substring(3, 12) is the whole remainder after this group, indices 3 through 14.
                // The joiner is added only when that remainder differs from one constant and the
                // next group also differs from a constant built from the same Get2 argument used
                // again for the group at 9.
                if (value.Substring(3, 12) != StringResources.StringDecoder.Get2(-765252198 ^ -765415908) && value.Substring(3, 3) != StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863382773))
                {
                    result += StringResources.StringDecoder.Get2(20894861 >> 2 ^ 4993367);
                }
            }
            // The second group's handling is the only one with an else branch: if this group
            // equals its constant but the first group differs from another constant, a different
            // text is appended in its place.
            if (value.Substring(3, 3) != StringResources.StringDecoder.Get2(1876806811 ^ 1876804405))
            {
                result = result + EncodeSegment(value.Substring(3, 3)) + StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15856916);
                // Only the remainder, Substring(6, 9), is tested before this joiner, without the
                // extra test on the next group that the first group's joiner uses.
                if (value.Substring(6, 9) != StringResources.StringDecoder.Get2(1655987254 ^ 1656217570))
                {
                    result += StringResources.StringDecoder.Get2(-1730860563 ^ -1730761319);
                }
            }
            else if (value.Substring(0, 3) != StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827519114))
            {
                // Runs only when the group at 3 matched its constant. It reads the same
                // first-group slice as the test before the first group, but against a constant
                // from its own Get2 argument.
                result += StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075513816);
            }
            if (value.Substring(6, 3) != StringResources.StringDecoder.Get2(1579309698 ^ 1579308332))
            {
                // Encodes the group at 6, with the same pattern of trailing text and conditional
                // joiner as the two groups before it.
                result = result + EncodeSegment(value.Substring(6, 3)) + StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074131818);
                // Substring(9, 6) again covers everything after this group up to index 14, so the
                // joiner depends on both remaining groups together.
                if (value.Substring(9, 6) != StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18601624))
                {
                    result += StringResources.StringDecoder.Get2(-317707171 ^ -317478871);
                }
            }
            // Uses the same Get2 argument as the second test before the first joiner, so both
            // places treat the same three-character value as one to skip.
            if (value.Substring(9, 3) != StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863382773))
            {
                result = result + EncodeSegment(value.Substring(9, 3)) + StringResources.StringDecoder.Get2(304955306 ^ 305052620);
                // For this group the rest of the value is exactly the last group, so the joiner
                // depends only on whether the group at 12 differs from its constant.
                if (value.Substring(12, 3) != StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -25141327))
                {
                    result += StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764494604);
                }
            }
            // The last group is appended with no text after it, so when it is encoded the output
            // ends with its encoding.
            if (value.Substring(12, 3) != StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257441039))
            {
                result += EncodeSegment(value.Substring(12, 3));
            }
            // When the built text ends with this Get2 suffix, exactly two characters are cut from
            // the end, whatever the suffix's own length. Substring(0, Length - 2) throws if result
            // is shorter than two characters.
            if (result.EndsWith(StringResources.StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278296536)))
            {
                return result.Substring(0, result.Length - 2);
            }
            // Otherwise the concatenation is returned as built, which is empty when no group was
            // encoded and the else branch added nothing.
            return result;
        }

        /// <summary>
        /// Maps a value through a twelve-entry exact-match table like EncodeLetter's, but returns
        /// straight from the matching case and falls back to a fixed Get2 text instead of an empty
        /// string when nothing matches. Unlike EncodeDigraph it adds no prefix, so the value must
        /// equal a key as given. EncodeDate passes it characters five and six of its input.
        /// </summary>
        public string EncodeMonth(string value)
        {
            // Same hash-then-equals pattern as the other lookups: the label only picks the case,
            // and the string comparison decides whether its output is returned.
            switch (StringHasher.ComputeStringHash(value))
            {
                case 552431802:
                    if (value == StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35625733))
                    {
                        return StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717357631);
                    }
                    break;
                case 535654183:
                    if (value == StringResources.StringDecoder.Get2(1275408909 ^ 1275333825))
                    {
                        return StringResources.StringDecoder.Get2(~1463199591 ^ -1463100332);
                    }
                    break;
                case 518876564:
                    if (value == StringResources.StringDecoder.Get2(1394496017 ^ 1394568317))
                    {
                        return StringResources.StringDecoder.Get2(580859302 ^ 580694342);
                    }
                    break;
                case 502098945:
                    if (value == StringResources.StringDecoder.Get2(-1569888118 ^ -1569958250))
                    {
                        return StringResources.StringDecoder.Get2(1555794134 ^ 1555565624);
                    }
                    break;
                case 485321326:
                    if (value == StringResources.StringDecoder.Get2(1555794134 ^ 1555740210))
                    {
                        return StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539693966);
                    }
                    break;
                case 468543707:
                    if (value == StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866469669))
                    {
                        return StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520012088);
                    }
                    break;
                case 451766088:
                    if (value == StringResources.StringDecoder.Get2(-988135319 ^ -988054195))
                    {
                        return StringResources.StringDecoder.Get2(1035180567 ^ 1034952449);
                    }
                    break;
                case 434988469:
                    if (value == StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75586860))
                    {
                        return StringResources.StringDecoder.Get2(-125180007 ^ -125148487);
                    }
                    break;
                case 418210850:
                    if (value == StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189776184))
                    {
                        return StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40510604);
                    }
                    break;
                case 468396612:
                    if (value == StringResources.StringDecoder.Get2(564380650 ^ 564384282))
                    {
                        return StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075513458);
                    }
                    break;
                case 485174231:
                    if (value == StringResources.StringDecoder.Get2(961487082 ^ 961491218))
                    {
                        return StringResources.StringDecoder.Get2(1922056601 ^ 1922286759);
                    }
                    break;
                case 501951850:
                    if (value == StringResources.StringDecoder.Get2(~1779643806 ^ -1779640223))
                    {
                        return StringResources.StringDecoder.Get2(-2025282747 ^ -2025118193);
                    }
                    break;
            }
            // Reached on no match, including when the hash lands on a label but the equality test
            // fails, so an unknown value still yields non-empty text whenever this Get2 result is
            // non-empty.
            return StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810913497);
        }

        /// <summary>
        /// Encodes a ten-character value from fixed slices: characters 8-9 and 2-3 through
        /// EncodeNumber and 5-6 through EncodeMonth, joined by Get2 texts. When the first four
        /// characters parse to an integer above 1399, the last part uses all four of them instead
        /// of characters 2-3. Characters 4 and 7 are never read, and any other length returns a
        /// fixed text.
        /// </summary>
        public string EncodeDate(string value)
        {
            if (value.Length != 10)
            {
                // The length check keeps every Substring below inside the string; it does not
                // check what the characters are.
                return StringResources.StringDecoder.Get2(-778106205 ^ -778268735);
            }
            // Always built first, even when it is replaced below, so EncodeNumber and EncodeMonth
            // run on every ten-character input. For 1234567890 the parts come from 90, 67 and 34,
            // and since 1234 is not above 1399 this result is returned.
            string result = EncodeNumber(value.Substring(8, 2)) + StringResources.StringDecoder.Get2(-1042894586 ^ -1042900662) + EncodeMonth(value.Substring(5, 2)) + StringResources.StringDecoder.Get2(1275408909 ^ 1275402817) + EncodeNumber(value.Substring(2, 2));
            // int.Parse throws FormatException when the first four characters are not an integer,
            // and it runs after the first result was built. For 1400000000 the slice parses to
            // 1400, which is above 1399, so the second form is used with the full 1400 slice.
            if (int.Parse(value.Substring(0, 4)) > 1399)
            {
                // Rebuilds all three parts rather than changing only the last one, and takes its
                // two separators from different Get2 arguments than the first form, so its joining
                // texts need not match those above.
                result = EncodeNumber(value.Substring(8, 2)) + StringResources.StringDecoder.Get2(-213156707 ^ -213166895) + EncodeMonth(value.Substring(5, 2)) + StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75516068) + EncodeNumber(value.Substring(0, 4));
            }
            // Returns whichever form the year test left in result; the first form stands whenever
            // the parsed value is 1399 or less.
            return result;
        }
    }
}
