/*
 * Holds one device counter snapshot as long values, converted from the string-typed
 * IFCounter.Counter message, and can turn it back into a Counter. The constructor hands the source
 * to the public Parse, which assigns each field from its matching Counter property. Some
 * properties are required; others are optional and skipped when null. ToCounter writes every field
 * back as text, so an optional value that was missing comes out as "0", or as a value left by an
 * earlier Parse. Properties are read-only; state changes only through another Parse call on the
 * same instance.
 */
using System;
using IFCommon = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using IFCounter = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Counter情報クラス
    /// </summary>
    public class CounterInfo
    {
        #region メンバ変数
        /// <summary>
        /// 読み取った原稿の枚数
        /// </summary>
        private long m_Originals;
        /// <summary>
        /// プリント出力枚数
        /// </summary>
        private long m_Prints;
        /// <summary>
        /// プリント出力枚数(A3)
        /// </summary>
        private long m_PrintsA3Size;
        /// <summary>
        /// プリント出力枚数(A4)
        /// </summary>
        private long m_PrintsA4Size;
        /// <summary>
        /// プリント出力枚数(B4)
        /// </summary>
        private long m_PrintsB4Size;
        /// <summary>
        /// プリント出力枚数(B5)
        /// </summary>
        private long m_PrintsB5Size;
        /// <summary>
        /// プリント出力枚数(Statement)
        /// </summary>
        private long m_PrintsStatementSize;
        /// <summary>
        /// プリント出力枚数(Letter)
        /// </summary>
        private long m_PrintsLetterSize;
        /// <summary>
        /// プリント出力枚数(Legal)
        /// </summary>
        private long m_PrintsLegalSize;
        /// <summary>
        /// プリント出力枚数(Ledger)
        /// </summary>
        private long m_PrintsLedgerSize;
        /// <summary>
        /// プリント出力枚数(Long)
        /// </summary>
        private long m_PrintsLongSize;
        /// <summary>
        /// プリント出力枚数(その他のサイズ)
        /// </summary>
        private long m_PrintsOtherSize;
        /// <summary>
        /// プリント出力枚数 (N in 1)
        /// </summary>
        private long m_Nin1Prints;
        /// <summary>
        /// プリント出力枚数 (2 in 1)
        /// </summary>
        private long m_Nin1Prints2in1;
        /// <summary>
        /// プリント出力枚数 (4 in 1)
        /// </summary>
        private long m_Nin1Prints4in1;
        /// <summary>
        /// プリント出力枚数 (その他のN in 1)
        /// </summary>
        private long m_Nin1PrintsOther;
        /// <summary>
        /// フルカラーで出力したプリント枚数
        /// </summary>
        private long m_NumberOfPrintsFullColor;
        /// <summary>
        /// モノクロで出力したプリント枚数
        /// </summary>
        private long m_NumberOfPrintsBlack;
        /// <summary>
        /// 中間色で出力したプリント枚数
        /// </summary>
        private long m_NumberOfPrintsSingleBiColor;

        // 各モードの集計結果
        /// <summary>
        /// 複写冊数
        /// </summary>
        private long m_CopyTotal;
        /// <summary>
        /// 大サイズ複写冊数
        /// </summary>
        private long m_CopyTotalLarge;
        /// <summary>
        /// 複写プリント枚数
        /// </summary>
        private long m_CopyNumberOfPrints;
        /// <summary>
        /// 複写モノクロ冊数
        /// </summary>
        private long m_CopyBlack;
        /// <summary>
        /// 大サイズ複写モノクロ冊数
        /// </summary>
        private long m_CopyBlackLarge;
        /// <summary>
        /// 複写モノクロプリント枚数
        /// </summary>
        private long m_CopyNumberOfPrintsBlack;
        /// <summary>
        /// 複写フルカラー冊数
        /// </summary>
        private long m_CopyFullColor;
        /// <summary>
        /// 大サイズ複写フルカラー冊数
        /// </summary>
        private long m_CopyFullColorLarge;
        /// <summary>
        /// 複写フルカラープリント枚数
        /// </summary>
        private long m_CopyNumberOfPrintsFullColor;
        /// <summary>
        /// 複写モノクロ中間冊数
        /// </summary>
        private long m_CopySingleColor;
        /// <summary>
        /// 大サイズ複写モノクロ中間冊数
        /// </summary>
        private long m_CopySingleColorLarge;
        /// <summary>
        /// 複写モノクロ中間プリント枚数
        /// </summary>
        private long m_CopyNumberOfPrintsSingleBiColor;
        /// <summary>
        /// 複写中間色冊数
        /// </summary>
        private long m_CopyBiColor;
        /// <summary>
        /// 複写中間色大冊数
        /// </summary>
        private long m_CopyBiColorLarge;

        /// <summary>
        /// プリント冊数
        /// </summary>
        private long m_PrintTotal;
        /// <summary>
        /// 大サイズプリント冊数
        /// </summary>
        private long m_PrintTotalLarge;
        /// <summary>
        /// プリントプリント枚数
        /// </summary>
        private long m_PrintNumberOfPrints;
        /// <summary>
        /// プリントモノクロ冊数
        /// </summary>
        private long m_PrintBlack;
        /// <summary>
        /// 大サイズプリントモノクロ冊数
        /// </summary>
        private long m_PrintBlackLarge;
        /// <summary>
        /// プリントモノクロプリント枚数
        /// </summary>
        private long m_PrintNumberOfPrintsBlack;
        /// <summary>
        /// プリントフルカラー冊数
        /// </summary>
        private long m_PrintFullColor;
        /// <summary>
        /// 大サイズプリントフルカラー冊数
        /// </summary>
        private long m_PrintFullColorLarge;
        /// <summary>
        /// プリントフルカラープリント枚数
        /// </summary>
        private long m_PrintNumberOfPrintsFullColor;
        /// <summary>
        /// プリントモノクロ中間冊数
        /// </summary>
        private long m_PrintBiColor;
        /// <summary>
        /// 大サイズプリントモノクロ中間冊数
        /// </summary>
        private long m_PrintBiColorLarge;
        /// <summary>
        /// プリントモノクロ中間プリント枚数
        /// </summary>
        private long m_PrintNumberOfPrintsSingleBiColor;

        /// <summary>
        /// スキャンファイリング冊数
        /// </summary>
        private long m_ScanFaxPrint;
        /// <summary>
        /// 大サイズスキャンファイリング冊数
        /// </summary>
        private long m_ScanFaxPrintLarge;
        /// <summary>
        /// スキャンファイリングプリント枚数
        /// </summary>
        private long m_ScanFaxNumberOfPrints;
        /// <summary>
        /// スキャンファイリングモノクロ冊数
        /// </summary>
        private long m_ScanFaxPrintBlack;
        /// <summary>
        /// 大サイズスキャンファイリングモノクロ冊数
        /// </summary>
        private long m_ScanFaxPrintBlackLarge;
        /// <summary>
        /// スキャンファイリングモノクロプリント枚数
        /// </summary>
        private long m_ScanFaxNumberOfPrintsBlack;
        /// <summary>
        /// スキャンファイリングフルカラー冊数
        /// </summary>
        private long m_ScanFaxPrintFullColor;
        /// <summary>
        /// 大サイズスキャンファイリングフルカラー冊数
        /// </summary>
        private long m_ScanFaxPrintFullColorLarge;
        /// <summary>
        /// スキャンファイリングフルカラープリント枚数
        /// </summary>
        private long m_ScanFaxNumberOfPrintsColor;
        /// <summary>
        /// スキャンファイリング読込面
        /// </summary>
        private long m_ScanFaxScans;
        /// <summary>
        /// 大サイズスキャンファイリング読込面
        /// </summary>
        private long m_ScanFaxScansLarge;
        /// <summary>
        /// 送信面
        /// </summary>
        private long m_FaxTx;
        /// <summary>
        /// 受信・転送面
        /// </summary>
        private long m_FaxRx;

        // 各总计结果
        /// <summary>
        /// 合计 (モノクロ)
        /// </summary>
        private long m_MonochromeTotal;
        /// <summary>
        /// 合计 (カラー+大カラー)
        /// </summary>
        private long m_ColorTotal;
        /// <summary>
        /// 合计
        /// </summary>
        private long m_Total;
        /// <summary>
        /// 合计 (両面)
        /// </summary>
        private long m_DuplexTotal;
        /// <summary>
        /// 合计 (シート数)
        /// </summary>
        private long m_PrintSheets;
        #endregion

        #region 构造函数
        /// <summary>
        /// Fails with the same exceptions as Parse: ArgumentNullException for a null source or a
        /// null required property, FormatException for non-numeric text, and OverflowException for
        /// values outside the long range. When that happens, no instance reaches the caller.
        /// </summary>
        public CounterInfo(IFCounter.Counter source)
        {
            // Fields that Parse skips keep their default of 0; that is where the zero for missing
            // optional counts comes from.
            Parse(source);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Each call builds a new Counter from the current fields, so a later Parse on this
        /// instance does not alter Counters already returned. long.ToString writes plain digits
        /// without group separators. For example, a source value " 0042" parses to 42 and is
        /// written back as "42", so the output text need not equal the input text.
        /// </summary>
        public IFCounter.Counter ToCounter()
        {
            // Nothing is shared between the results of separate calls, because every assigned
            // value is a newly formatted string.
            IFCounter.Counter result = new IFCounter.Counter();

            // Originals and Prints are required by Parse, so these two always reflect values the
            // source actually supplied.
            result.NumberOfOriginals = m_Originals.ToString();
            result.NumberOfPrints = m_Prints.ToString();
            // From here, several values come from optional properties. A null in the source at
            // construction becomes "0" here, so ToCounter never produces null for these
            // properties.
            result.NumberOfPrintsA3Size = m_PrintsA3Size.ToString();
            result.NumberOfPrintsA4Size = m_PrintsA4Size.ToString();
            result.NumberOfPrintsB4Size = m_PrintsB4Size.ToString();
            result.NumberOfPrintsB5Size = m_PrintsB5Size.ToString();
            result.NumberOfPrintsStatementSize = m_PrintsStatementSize.ToString();
            result.NumberOfPrintsLetterSize = m_PrintsLetterSize.ToString();
            result.NumberOfPrintsLegalSize = m_PrintsLegalSize.ToString();
            result.NumberOfPrintsLedgerSize = m_PrintsLedgerSize.ToString();
            result.NumberOfPrintsLongSize = m_PrintsLongSize.ToString();
            // The per-size values are written independently; this method does not check that they
            // add up to Prints.
            result.NumberOfPrintsOtherSize = m_PrintsOtherSize.ToString();
            result.Nin1Prints = m_Nin1Prints.ToString();
            result.Nin1Prints2in1 = m_Nin1Prints2in1.ToString();
            result.Nin1Prints4in1 = m_Nin1Prints4in1.ToString();
            result.Nin1PrintsOther = m_Nin1PrintsOther.ToString();
            result.NumberOfPrintsFullColor = m_NumberOfPrintsFullColor.ToString();
            result.NumberOfPrintsBlack = m_NumberOfPrintsBlack.ToString();
            // The field and the Counter property have different names here (SingleBiColor against
            // single2Color). This line must stay in step with the matching line in Parse.
            result.NumberOfPrintssingle2Color = m_NumberOfPrintsSingleBiColor.ToString();

            // Copy group: totals, large totals, print counts and colour splits are copied
            // one-to-one in the same order that Parse reads them.
            result.CopyTotal = m_CopyTotal.ToString();
            result.CopyTotalLarge = m_CopyTotalLarge.ToString();
            result.CopyNumberOfPrints = m_CopyNumberOfPrints.ToString();
            result.CopyBlack = m_CopyBlack.ToString();
            result.CopyBlackLarge = m_CopyBlackLarge.ToString();
            result.CopyNumberOfPrintsBlack = m_CopyNumberOfPrintsBlack.ToString();
            result.CopyFullColor = m_CopyFullColor.ToString();
            result.CopyFullColorLarge = m_CopyFullColorLarge.ToString();
            result.CopyNumberOfPrintsFullColor = m_CopyNumberOfPrintsFullColor.ToString();
            result.CopySingleColor = m_CopySingleColor.ToString();
            result.CopySingleColorLarge = m_CopySingleColorLarge.ToString();
            // Pairs the SingleBiColor field with CopyNumberOfPrintsSingle2Color.
            result.CopyNumberOfPrintsSingle2Color = m_CopyNumberOfPrintsSingleBiColor.ToString();
            // The BiColor fields map to Copy2Color and Copy2ColorLarge.
            result.Copy2Color = m_CopyBiColor.ToString();
            result.Copy2ColorLarge = m_CopyBiColorLarge.ToString();

            // The Print group writes 12 values against the Copy group's 14, because it has no
            // counterpart of CopySingleColor and CopySingleColorLarge.
            result.PrintTotal = m_PrintTotal.ToString();
            result.PrintTotalLarge = m_PrintTotalLarge.ToString();
            result.PrintNumberOfPrints = m_PrintNumberOfPrints.ToString();
            result.PrintBlack = m_PrintBlack.ToString();
            result.PrintBlackLarge = m_PrintBlackLarge.ToString();
            result.PrintNumberOfPrintsBlack = m_PrintNumberOfPrintsBlack.ToString();
            result.PrintFullColor = m_PrintFullColor.ToString();
            result.PrintFullColorLarge = m_PrintFullColorLarge.ToString();
            result.PrintNumberOfPrintsFullColor = m_PrintNumberOfPrintsFullColor.ToString();
            // m_PrintBiColor maps to Print2Color, and the Large variant to Print2ColorLarge on the
            // next line.
            result.Print2Color = m_PrintBiColor.ToString();
            result.Print2ColorLarge = m_PrintBiColorLarge.ToString();
            // Pairs the SingleBiColor field with PrintNumberOfPrintsSingle2Color.
            result.PrintNumberOfPrintsSingle2Color = m_PrintNumberOfPrintsSingleBiColor.ToString();

            // The ScanFax group follows the same one-to-one copy, ending with the two scan-side
            // counts.
            result.ScanFaxPrint = m_ScanFaxPrint.ToString();
            result.ScanFaxPrintLarge = m_ScanFaxPrintLarge.ToString();
            result.ScanFaxNumberOfPrints = m_ScanFaxNumberOfPrints.ToString();
            result.ScanFaxPrintBlack = m_ScanFaxPrintBlack.ToString();
            result.ScanFaxPrintBlackLarge = m_ScanFaxPrintBlackLarge.ToString();
            result.ScanFaxNumberOfPrintsBlack = m_ScanFaxNumberOfPrintsBlack.ToString();
            result.ScanFaxPrintFullColor = m_ScanFaxPrintFullColor.ToString();
            result.ScanFaxPrintFullColorLarge = m_ScanFaxPrintFullColorLarge.ToString();
            // The colour print count maps to ScanFaxNumberOfPrintsColor, not to a FullColor-named
            // property.
            result.ScanFaxNumberOfPrintsColor = m_ScanFaxNumberOfPrintsColor.ToString();
            result.ScanFaxScans = m_ScanFaxScans.ToString();
            result.ScanFaxScansLarge = m_ScanFaxScansLarge.ToString();

            // FaxTx and FaxRx are required by Parse, so they always carry source values.
            result.FaxTx = m_FaxTx.ToString();
            result.FaxRx = m_FaxRx.ToString();

            // The totals are copied as stored, not recomputed from the per-mode counts. Nothing
            // here checks that they agree with those counts.
            result.MonochromeTotal = m_MonochromeTotal.ToString();
            result.ColorTotal = m_ColorTotal.ToString();
            result.Total = m_Total.ToString();
            // Parse resets DuplexTotal to 0 when the source lacks it. So "0" here may mean a
            // reported zero or an absent value.
            result.DuplexTotal = m_DuplexTotal.ToString();
            // m_PrintSheets maps to SheetsOfPrints; Parse applies the same reset-to-0 rule to it.
            result.SheetsOfPrints = m_PrintSheets.ToString();
            return result;
        }

        /// <summary>
        /// Converts each string with long.Parse in declaration order and stops at the first
        /// failure. Fields already assigned in that call stay updated and the rest stay unchanged,
        /// so a failed call on an existing instance leaves mixed state. Required properties are
        /// parsed unguarded. Optional ones are parsed only when non-null; otherwise they keep their
        /// current value, which is 0 after construction but the previous value on a repeated call.
        /// DuplexTotal and SheetsOfPrints differ: null sets them to 0 on every call.
        /// </summary>
        public void Parse(IFCounter.Counter source)
        {
            // A null source is rejected before any field is touched, so this failure never leaves
            // partial state.
            if (source == null)
            {
                // Without this guard, the first property read would raise NullReferenceException
                // instead of an exception naming the parameter.
                throw new ArgumentNullException("source");
            }

            // 読み取った原稿の枚数
            m_Originals = long.Parse(source.NumberOfOriginals);
            // プリント出力枚数
            m_Prints = long.Parse(source.NumberOfPrints);
            // プリント出力枚数(A3)
            if (source.NumberOfPrintsA3Size != null)
            {
                // NumberOfOriginals and NumberOfPrints above have no null guard. A null value
                // makes long.Parse throw ArgumentNullException, and empty or non-numeric text
                // throws FormatException. The null check here and on the other optional values
                // does not cover empty strings, which still throw.
                m_PrintsA3Size = long.Parse(source.NumberOfPrintsA3Size);
            }
            // プリント出力枚数(A4)
            if (source.NumberOfPrintsA4Size != null)
            {
                // Example on a fresh instance: a null NumberOfPrintsA4Size leaves PrintsA4Size at
                // 0, and "15" sets it to 15. A later Parse with null keeps 15.
                m_PrintsA4Size = long.Parse(source.NumberOfPrintsA4Size);
            }
            // プリント出力枚数(B4)
            if (source.NumberOfPrintsB4Size != null)
            {
                // Each size is parsed on its own, and nothing checks that the sizes add up to
                // Prints.
                m_PrintsB4Size = long.Parse(source.NumberOfPrintsB4Size);
            }
            // プリント出力枚数(B5)
            if (source.NumberOfPrintsB5Size != null)
            {
                m_PrintsB5Size = long.Parse(source.NumberOfPrintsB5Size);
            }
            // プリント出力枚数(Statement)
            if (source.NumberOfPrintsStatementSize != null)
            {
                // Statement, Letter, Legal, Ledger and Long follow the same optional pattern as
                // the metric sizes.
                m_PrintsStatementSize = long.Parse(source.NumberOfPrintsStatementSize);
            }
            // プリント出力枚数(Letter)
            if (source.NumberOfPrintsLetterSize != null)
            {
                m_PrintsLetterSize = long.Parse(source.NumberOfPrintsLetterSize);
            }
            // プリント出力枚数(Legal)
            if (source.NumberOfPrintsLegalSize != null)
            {
                m_PrintsLegalSize = long.Parse(source.NumberOfPrintsLegalSize);
            }
            // プリント出力枚数(Ledger)
            if (source.NumberOfPrintsLedgerSize != null)
            {
                m_PrintsLedgerSize = long.Parse(source.NumberOfPrintsLedgerSize);
            }
            // プリント出力枚数(Long)
            if (source.NumberOfPrintsLongSize != null)
            {
                m_PrintsLongSize = long.Parse(source.NumberOfPrintsLongSize);
            }
            // プリント出力枚数(その他のサイズ)
            if (source.NumberOfPrintsOtherSize != null)
            {
                // The catch-all size bucket is optional like the others; it is not derived from
                // Prints minus the named sizes.
                m_PrintsOtherSize = long.Parse(source.NumberOfPrintsOtherSize);
            }
            // プリント出力枚数 (N in 1)
            if (source.Nin1Prints != null)
            {
                // The N-in-1 values are optional and independent. A null Nin1Prints does not stop
                // the 2-in-1, 4-in-1 or other counts from being read.
                m_Nin1Prints = long.Parse(source.Nin1Prints);
            }
            // プリント出力枚数 (2 in 1)
            if (source.Nin1Prints2in1 != null)
            {
                m_Nin1Prints2in1 = long.Parse(source.Nin1Prints2in1);
            }
            // プリント出力枚数 (4 in 1)
            if (source.Nin1Prints4in1 != null)
            {
                m_Nin1Prints4in1 = long.Parse(source.Nin1Prints4in1);
            }
            // プリント出力枚数 (その他のN in 1)
            if (source.Nin1PrintsOther != null)
            {
                // The "other" N-in-1 count is read as given, not computed from Nin1Prints minus
                // the 2-in-1 and 4-in-1 counts.
                m_Nin1PrintsOther = long.Parse(source.Nin1PrintsOther);
            }
            // フルカラーで出力したプリント枚数
            if (source.NumberOfPrintsFullColor != null)
            {
                // The colour breakdown is optional, and no sum is checked against Prints.
                m_NumberOfPrintsFullColor = long.Parse(source.NumberOfPrintsFullColor);
            }
            // モノクロで出力したプリント枚数
            if (source.NumberOfPrintsBlack != null)
            {
                m_NumberOfPrintsBlack = long.Parse(source.NumberOfPrintsBlack);
            }
            // 中間色で出力したプリント枚数
            if (source.NumberOfPrintssingle2Color != null)
            {
                // Reads NumberOfPrintssingle2Color into the SingleBiColor field. Renaming either
                // side requires changing both this line and ToCounter.
                m_NumberOfPrintsSingleBiColor = long.Parse(source.NumberOfPrintssingle2Color);
            }

            // 複写冊数
            m_CopyTotal = long.Parse(source.CopyTotal);
            // 大サイズ複写冊数
            m_CopyTotalLarge = long.Parse(source.CopyTotalLarge);
            // 複写プリント枚数
            if (source.CopyNumberOfPrints != null)
            {
                // CopyTotal and CopyTotalLarge above are required. In the Copy group, only the
                // NumberOfPrints values are null-guarded. A null book count fails the call, while
                // a null print count becomes 0 or keeps the prior value.
                m_CopyNumberOfPrints = long.Parse(source.CopyNumberOfPrints);
            }

            // 複写モノクロ冊数
            m_CopyBlack = long.Parse(source.CopyBlack);
            // 大サイズ複写モノクロ冊数
            m_CopyBlackLarge = long.Parse(source.CopyBlackLarge);
            // 複写モノクロプリント枚数
            if (source.CopyNumberOfPrintsBlack != null)
            {
                // CopyBlack and CopyBlackLarge above are required; only this print count is
                // optional.
                m_CopyNumberOfPrintsBlack = long.Parse(source.CopyNumberOfPrintsBlack);
            }

            // 複写フルカラー冊数
            m_CopyFullColor = long.Parse(source.CopyFullColor);
            // 大サイズ複写フルカラー冊数
            m_CopyFullColorLarge = long.Parse(source.CopyFullColorLarge);
            // 複写フルカラープリント枚数
            if (source.CopyNumberOfPrintsFullColor != null)
            {
                // CopyFullColor and CopyFullColorLarge above are required; only this print count
                // is optional.
                m_CopyNumberOfPrintsFullColor = long.Parse(source.CopyNumberOfPrintsFullColor);
            }

            // 複写モノクロ中間冊数
            m_CopySingleColor = long.Parse(source.CopySingleColor);
            // 大サイズ複写モノクロ中間冊数
            m_CopySingleColorLarge = long.Parse(source.CopySingleColorLarge);
            // 複写モノクロ中間プリント枚数
            if (source.CopyNumberOfPrintsSingle2Color != null)
            {
                // CopySingleColor and CopySingleColorLarge above are required. Copy2Color and
                // Copy2ColorLarge after this block are also required and feed the BiColor fields.
                m_CopyNumberOfPrintsSingleBiColor = long.Parse(source.CopyNumberOfPrintsSingle2Color);
            }
            // 複写中間色冊数
            m_CopyBiColor = long.Parse(source.Copy2Color);
            // 複写中間色大冊数
            m_CopyBiColorLarge = long.Parse(source.Copy2ColorLarge);

            // プリント冊数
            m_PrintTotal = long.Parse(source.PrintTotal);
            // 大サイズプリント冊数
            m_PrintTotalLarge = long.Parse(source.PrintTotalLarge);
            // プリントプリント枚数
            if (source.PrintNumberOfPrints != null)
            {
                // The Print group follows the Copy pattern: PrintTotal and PrintTotalLarge are
                // required, and the print count is optional.
                m_PrintNumberOfPrints = long.Parse(source.PrintNumberOfPrints);
            }

            // プリントモノクロ冊数
            m_PrintBlack = long.Parse(source.PrintBlack);
            // 大サイズプリントモノクロ冊数
            m_PrintBlackLarge = long.Parse(source.PrintBlackLarge);
            // プリントモノクロプリント枚数
            if (source.PrintNumberOfPrintsBlack != null)
            {
                // PrintBlack and PrintBlackLarge above are required.
                m_PrintNumberOfPrintsBlack = long.Parse(source.PrintNumberOfPrintsBlack);
            }

            // プリントフルカラー冊数
            m_PrintFullColor = long.Parse(source.PrintFullColor);
            // 大サイズプリントフルカラー冊数
            m_PrintFullColorLarge = long.Parse(source.PrintFullColorLarge);
            // プリントフルカラープリント枚数
            if (source.PrintNumberOfPrintsFullColor != null)
            {
                // PrintFullColor and PrintFullColorLarge above are required.
                m_PrintNumberOfPrintsFullColor = long.Parse(source.PrintNumberOfPrintsFullColor);
            }

            // プリントモノクロ中間冊数
            m_PrintBiColor = long.Parse(source.Print2Color);
            // 大サイズプリントモノクロ中間冊数
            m_PrintBiColorLarge = long.Parse(source.Print2ColorLarge);
            // プリントモノクロ中間プリント枚数
            if (source.PrintNumberOfPrintsSingle2Color != null)
            {
                // Print2Color and Print2ColorLarge above feed the BiColor fields and are required.
                m_PrintNumberOfPrintsSingleBiColor = long.Parse(source.PrintNumberOfPrintsSingle2Color);
            }

            // スキャンファイリング冊数
            m_ScanFaxPrint = long.Parse(source.ScanFaxPrint);
            // 大サイズスキャンファイリング冊数
            m_ScanFaxPrintLarge = long.Parse(source.ScanFaxPrintLarge);
            // スキャンファイリングプリント枚数
            if (source.ScanFaxNumberOfPrints != null)
            {
                // ScanFax group: ScanFaxPrint and ScanFaxPrintLarge are required, and the print
                // counts are optional.
                m_ScanFaxNumberOfPrints = long.Parse(source.ScanFaxNumberOfPrints);
            }

            // スキャンファイリングモノクロ冊数
            m_ScanFaxPrintBlack = long.Parse(source.ScanFaxPrintBlack);
            // 大サイズスキャンファイリングモノクロ冊数
            m_ScanFaxPrintBlackLarge = long.Parse(source.ScanFaxPrintBlackLarge);
            // スキャンファイリングモノクロプリント枚数
            if (source.ScanFaxNumberOfPrintsBlack != null)
            {
                // ScanFaxPrintBlack and ScanFaxPrintBlackLarge above are required.
                m_ScanFaxNumberOfPrintsBlack = long.Parse(source.ScanFaxNumberOfPrintsBlack);
            }

            // スキャンファイリングフルカラー冊数
            m_ScanFaxPrintFullColor = long.Parse(source.ScanFaxPrintFullColor);
            // 大サイズスキャンファイリングフルカラー冊数
            m_ScanFaxPrintFullColorLarge = long.Parse(source.ScanFaxPrintFullColorLarge);
            // スキャンファイリングフルカラープリント枚数
            if (source.ScanFaxNumberOfPrintsColor != null)
            {
                // After this block, everything is required except the last two values.
                // ScanFaxScans, ScanFaxScansLarge, FaxTx, FaxRx and the three totals throw on
                // null, and the totals are stored as sent, not derived from the counts above.
                // DuplexTotal and SheetsOfPrints use a conditional expression, so null becomes 0
                // on every call instead of keeping the previous value.
                m_ScanFaxNumberOfPrintsColor = long.Parse(source.ScanFaxNumberOfPrintsColor);
            }

            // スキャンファイリング読込面
            m_ScanFaxScans = long.Parse(source.ScanFaxScans);
            // 大サイズスキャンファイリング読込面
            m_ScanFaxScansLarge = long.Parse(source.ScanFaxScansLarge);

            // 送信面
            m_FaxTx = long.Parse(source.FaxTx);
            // 受信・転送面
            m_FaxRx = long.Parse(source.FaxRx);

            // 合计 (モノクロ)
            m_MonochromeTotal = long.Parse(source.MonochromeTotal);
            // 合计 (カラー+大カラー)
            m_ColorTotal = long.Parse(source.ColorTotal);
            // 合计
            m_Total = long.Parse(source.Total);

            // 合计 (両面)
            m_DuplexTotal = source.DuplexTotal != null ? long.Parse(source.DuplexTotal) : 0;
            // 合计 (シート数)
            m_PrintSheets = source.SheetsOfPrints != null ? long.Parse(source.SheetsOfPrints) : 0;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 読み取った原稿の枚数
        /// </summary>
        public long Originals
        {
            get
            {
                // Parsed first among the fields, so a failure here leaves every field unchanged.
                return m_Originals;
            }
        }

        /// <summary>
        /// プリント出力枚数
        /// </summary>
        public long Prints
        {
            get
            {
                // Required; a Counter without NumberOfPrints cannot be parsed.
                return m_Prints;
            }
        }

        /// <summary>
        /// プリント出力枚数(A3)
        /// </summary>
        public long PrintsA3Size
        {
            get
            {
                // 0 when the source left the A3 count null at construction. A later Parse with
                // null keeps the last parsed value.
                return m_PrintsA3Size;
            }
        }

        /// <summary>
        /// プリント出力枚数(A4)
        /// </summary>
        public long PrintsA4Size
        {
            get
            {
                return m_PrintsA4Size;
            }
        }

        /// <summary>
        /// プリント出力枚数(B4)
        /// </summary>
        public long PrintsB4Size
        {
            get
            {
                return m_PrintsB4Size;
            }
        }

        /// <summary>
        /// プリント出力枚数(B5)
        /// </summary>
        public long PrintsB5Size
        {
            get
            {
                return m_PrintsB5Size;
            }
        }

        /// <summary>
        /// プリント出力枚数(Statement)
        /// </summary>
        public long PrintsStatementSize
        {
            get
            {
                // Optional, like every per-size value; a value not supplied stays at 0 or at its
                // earlier value.
                return m_PrintsStatementSize;
            }
        }

        /// <summary>
        /// プリント出力枚数(Letter)
        /// </summary>
        public long PrintsLetterSize
        {
            get
            {
                return m_PrintsLetterSize;
            }
        }

        /// <summary>
        /// プリント出力枚数(Legal)
        /// </summary>
        public long PrintsLegalSize
        {
            get
            {
                return m_PrintsLegalSize;
            }
        }

        /// <summary>
        /// プリント出力枚数(Ledger)
        /// </summary>
        public long PrintsLedgerSize
        {
            get
            {
                return m_PrintsLedgerSize;
            }
        }

        /// <summary>
        /// プリント出力枚数(Long)
        /// </summary>
        public long PrintsLongSize
        {
            get
            {
                return m_PrintsLongSize;
            }
        }

        /// <summary>
        /// プリント出力枚数(その他のサイズ)
        /// </summary>
        public long PrintsOtherSize
        {
            get
            {
                // Stored as reported by the source and not computed from the named sizes.
                return m_PrintsOtherSize;
            }
        }

        /// <summary>
        /// プリント出力枚数 (N in 1)
        /// </summary>
        public long Nin1Prints
        {
            get
            {
                // Read independently of its 2-in-1, 4-in-1 and other breakdown; no relation
                // between them is enforced.
                return m_Nin1Prints;
            }
        }

        /// <summary>
        /// プリント出力枚数 (2 in 1)
        /// </summary>
        public long Nin1Prints2in1
        {
            get
            {
                return m_Nin1Prints2in1;
            }
        }

        /// <summary>
        /// プリント出力枚数 (4 in 1)
        /// </summary>
        public long Nin1Prints4in1
        {
            get
            {
                return m_Nin1Prints4in1;
            }
        }

        /// <summary>
        /// プリント出力枚数 (その他のN in 1)
        /// </summary>
        public long Nin1PrintsOther
        {
            get
            {
                return m_Nin1PrintsOther;
            }
        }

        /// <summary>
        /// フルカラーで出力したプリント枚数
        /// </summary>
        public long NumberOfPrintsFullColor
        {
            get
            {
                return m_NumberOfPrintsFullColor;
            }
        }

        /// <summary>
        /// モノクロで出力したプリント枚数
        /// </summary>
        public long NumberOfPrintsBlack
        {
            get
            {
                return m_NumberOfPrintsBlack;
            }
        }

        /// <summary>
        /// 中間色で出力したプリント枚数
        /// </summary>
        public long NumberOfPrintsSingleBiColor
        {
            get
            {
                // Backed by the Counter property NumberOfPrintssingle2Color.
                return m_NumberOfPrintsSingleBiColor;
            }
        }

        // 各モードの集計結果
        /// <summary>
        /// 複写冊数
        /// </summary>
        public long CopyTotal
        {
            get
            {
                // Required by Parse, so this holds the source's CopyTotal.
                return m_CopyTotal;
            }
        }
        /// <summary>
        /// 大サイズ複写冊数
        /// </summary>
        public long CopyTotalLarge
        {
            get
            {
                return m_CopyTotalLarge;
            }
        }
        /// <summary>
        /// 複写プリント枚数
        /// </summary>
        public long CopyNumberOfPrints
        {
            get
            {
                // Optional: 0, or an earlier value, when the source had no CopyNumberOfPrints.
                return m_CopyNumberOfPrints;
            }
        }
        /// <summary>
        /// 複写モノクロ冊数
        /// </summary>
        public long CopyBlack
        {
            get
            {
                return m_CopyBlack;
            }
        }
        /// <summary>
        /// 大サイズ複写モノクロ冊数
        /// </summary>
        public long CopyBlackLarge
        {
            get
            {
                return m_CopyBlackLarge;
            }
        }
        /// <summary>
        /// 複写モノクロプリント枚数
        /// </summary>
        public long CopyNumberOfPrintsBlack
        {
            get
            {
                return m_CopyNumberOfPrintsBlack;
            }
        }
        /// <summary>
        /// 複写フルカラー冊数
        /// </summary>
        public long CopyFullColor
        {
            get
            {
                return m_CopyFullColor;
            }
        }
        /// <summary>
        /// 大サイズ複写フルカラー冊数
        /// </summary>
        public long CopyFullColorLarge
        {
            get
            {
                return m_CopyFullColorLarge;
            }
        }
        /// <summary>
        /// 複写フルカラープリント枚数
        /// </summary>
        public long CopyNumberOfPrintsFullColor
        {
            get
            {
                return m_CopyNumberOfPrintsFullColor;
            }
        }
        /// <summary>
        /// 複写モノクロ中間冊数
        /// </summary>
        public long CopySingleColor
        {
            get
            {
                return m_CopySingleColor;
            }
        }
        /// <summary>
        /// 大サイズ複写モノクロ中間冊数
        /// </summary>
        public long CopySingleColorLarge
        {
            get
            {
                return m_CopySingleColorLarge;
            }
        }
        /// <summary>
        /// 複写モノクロ中間プリント枚数
        /// </summary>
        public long CopyNumberOfPrintsSingleBiColor
        {
            get
            {
                // Backed by CopyNumberOfPrintsSingle2Color, which is optional.
                return m_CopyNumberOfPrintsSingleBiColor;
            }
        }
        /// <summary>
        /// 複写中間色冊数
        /// </summary>
        public long CopyBiColor
        {
            get
            {
                // Backed by Copy2Color, which Parse requires.
                return m_CopyBiColor;
            }
        }
        /// <summary>
        /// 複写中間色大冊数
        /// </summary>
        public long CopyBiColorLarge
        {
            get
            {
                return m_CopyBiColorLarge;
            }
        }

        /// <summary>
        /// プリント冊数
        /// </summary>
        public long PrintTotal
        {
            get
            {
                // Required by Parse.
                return m_PrintTotal;
            }
        }
        /// <summary>
        /// 大サイズプリント冊数
        /// </summary>
        public long PrintTotalLarge
        {
            get
            {
                return m_PrintTotalLarge;
            }
        }
        /// <summary>
        /// プリントプリント枚数
        /// </summary>
        public long PrintNumberOfPrints
        {
            get
            {
                // Optional: 0, or an earlier value, when PrintNumberOfPrints was null.
                return m_PrintNumberOfPrints;
            }
        }
        /// <summary>
        /// プリントモノクロ冊数
        /// </summary>
        public long PrintBlack
        {
            get
            {
                return m_PrintBlack;
            }
        }
        /// <summary>
        /// 大サイズプリントモノクロ冊数
        /// </summary>
        public long PrintBlackLarge
        {
            get
            {
                return m_PrintBlackLarge;
            }
        }
        /// <summary>
        /// プリントモノクロプリント枚数
        /// </summary>
        public long PrintNumberOfPrintsBlack
        {
            get
            {
                // Optional print count; the matching PrintBlack book count is required.
                return m_PrintNumberOfPrintsBlack;
            }
        }
        /// <summary>
        /// プリントフルカラー冊数
        /// </summary>
        public long PrintFullColor
        {
            get
            {
                return m_PrintFullColor;
            }
        }
        /// <summary>
        /// 大サイズプリントフルカラー冊数
        /// </summary>
        public long PrintFullColorLarge
        {
            get
            {
                return m_PrintFullColorLarge;
            }
        }
        /// <summary>
        /// プリントフルカラープリント枚数
        /// </summary>
        public long PrintNumberOfPrintsFullColor
        {
            get
            {
                return m_PrintNumberOfPrintsFullColor;
            }
        }
        /// <summary>
        /// プリントモノクロ中間冊数
        /// </summary>
        public long PrintBiColor
        {
            get
            {
                // Backed by Print2Color, which is required.
                return m_PrintBiColor;
            }
        }
        /// <summary>
        /// 大サイズプリントモノクロ中間冊数
        /// </summary>
        public long PrintBiColorLarge
        {
            get
            {
                return m_PrintBiColorLarge;
            }
        }
        /// <summary>
        /// プリントモノクロ中間プリント枚数
        /// </summary>
        public long PrintNumberOfPrintsSingleBiColor
        {
            get
            {
                // Backed by PrintNumberOfPrintsSingle2Color, which is optional.
                return m_PrintNumberOfPrintsSingleBiColor;
            }
        }

        /// <summary>
        /// スキャンファイリング冊数
        /// </summary>
        public long ScanFaxPrint
        {
            get
            {
                // Required by Parse.
                return m_ScanFaxPrint;
            }
        }
        /// <summary>
        /// 大サイズスキャンファイリング冊数
        /// </summary>
        public long ScanFaxPrintLarge
        {
            get
            {
                return m_ScanFaxPrintLarge;
            }
        }
        /// <summary>
        /// スキャンファイリングプリント枚数
        /// </summary>
        public long ScanFaxNumberOfPrints
        {
            get
            {
                // Optional; not null-checked against the required ScanFaxPrint.
                return m_ScanFaxNumberOfPrints;
            }
        }
        /// <summary>
        /// スキャンファイリングモノクロ冊数
        /// </summary>
        public long ScanFaxPrintBlack
        {
            get
            {
                return m_ScanFaxPrintBlack;
            }
        }
        /// <summary>
        /// 大サイズスキャンファイリングモノクロ冊数
        /// </summary>
        public long ScanFaxPrintBlackLarge
        {
            get
            {
                return m_ScanFaxPrintBlackLarge;
            }
        }
        /// <summary>
        /// スキャンファイリングモノクロプリント枚数
        /// </summary>
        public long ScanFaxNumberOfPrintsBlack
        {
            get
            {
                return m_ScanFaxNumberOfPrintsBlack;
            }
        }
        /// <summary>
        /// スキャンファイリングフルカラー冊数
        /// </summary>
        public long ScanFaxPrintFullColor
        {
            get
            {
                return m_ScanFaxPrintFullColor;
            }
        }
        /// <summary>
        /// 大サイズスキャンファイリングフルカラー冊数
        /// </summary>
        public long ScanFaxPrintFullColorLarge
        {
            get
            {
                return m_ScanFaxPrintFullColorLarge;
            }
        }
        /// <summary>
        /// スキャンファイリングフルカラープリント枚数
        /// </summary>
        public long ScanFaxNumberOfPrintsColor
        {
            get
            {
                // Backed by ScanFaxNumberOfPrintsColor, which is optional.
                return m_ScanFaxNumberOfPrintsColor;
            }
        }
        /// <summary>
        /// スキャンファイリング読込面
        /// </summary>
        public long ScanFaxScans
        {
            get
            {
                // Required, together with its Large variant.
                return m_ScanFaxScans;
            }
        }
        /// <summary>
        /// 大サイズスキャンファイリング読込面
        /// </summary>
        public long ScanFaxScansLarge
        {
            get
            {
                return m_ScanFaxScansLarge;
            }
        }

        /// <summary>
        /// 送信面
        /// </summary>
        public long FaxTx
        {
            get
            {
                // Required; a Counter without FaxTx cannot be parsed.
                return m_FaxTx;
            }
        }
        /// <summary>
        /// 受信・転送面
        /// </summary>
        public long FaxRx
        {
            get
            {
                // Required, like FaxTx.
                return m_FaxRx;
            }
        }

        // 各总计结果
        /// <summary>
        /// 合计 (モノクロ)
        /// </summary>
        public long MonochromeTotal
        {
            get
            {
                // Stored as reported by the source; not the sum of the Black fields.
                return m_MonochromeTotal;
            }
        }
        /// <summary>
        /// 合计 (カラー+大カラー)
        /// </summary>
        public long ColorTotal
        {
            get
            {
                // Stored as reported by the source; not the sum of the FullColor fields.
                return m_ColorTotal;
            }
        }
        /// <summary>
        /// 合计
        /// </summary>
        public long Total
        {
            get
            {
                // The source's own figure. It is not recomputed, so it can disagree with the
                // per-mode totals.
                return m_Total;
            }
        }
        /// <summary>
        /// 合计 (両面)
        /// </summary>
        public long DuplexTotal
        {
            get
            {
                // 0 whenever the source omits DuplexTotal, on every Parse call, unlike the
                // null-guarded optional fields that keep their earlier value.
                return m_DuplexTotal;
            }
        }
        /// <summary>
        /// 合计 (シート数)
        /// </summary>
        public long PrintSheets
        {
            get
            {
                // Backed by SheetsOfPrints, with the same reset-to-0 rule as DuplexTotal.
                return m_PrintSheets;
            }
        }

        #endregion
    }
}
