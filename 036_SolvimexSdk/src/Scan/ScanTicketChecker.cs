/*
 * Compares a requested scan ticket against a reference ticket, one setting per method, and returns
 * true when the two values are equal. Both tickets are held from construction. Each check walks
 * the same property path in both tickets and calls Equals on the target's value, so that path must
 * be non-null in the target. It must also be non-null in the reference ticket for every check
 * except the content type.
 */
using System;
using Solvimex.Sdk.ScanService;

namespace Solvimex.Sdk.Scan
{
    public class ScanTicketChecker
    {
        private ScanTicketType targetScanTicket;
        private ScanTicketType validScanTicket;

        public ScanTicketChecker(ScanTicketType targetScanTicket, ScanTicketType validScanTicket)
        {
            this.targetScanTicket = targetScanTicket;
            this.validScanTicket = validScanTicket;
        }

        /// <summary>
        /// Compares only the front side's color processing; string.Equals on two strings is ordinal
        /// and case-sensitive.
        /// </summary>
        public bool IsValidColorMode()
        {
            string targetScanTicketColor = this.targetScanTicket.DocumentParameters.MediaSides.MediaFront.ColorProcessing.Value;
            string validScanTicketColor = this.validScanTicket.DocumentParameters.MediaSides.MediaFront.ColorProcessing.Value;

            if (targetScanTicketColor.Equals(validScanTicketColor))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Compares only the Width value of the front-side resolution. For example, 300 against 300
        /// returns true whatever the two heights are.
        /// </summary>
        public bool IsValidResolution()
        {
            int targetScanTicketResolution = this.targetScanTicket.DocumentParameters.MediaSides.MediaFront.Resolution.Width.Value;
            int validScanTicketResolution = this.validScanTicket.DocumentParameters.MediaSides.MediaFront.Resolution.Width.Value;

            if (targetScanTicketResolution.Equals(validScanTicketResolution))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsValidFileFormat()
        {
            string targetScanTicketFileFormat = this.targetScanTicket.DocumentParameters.Format.Value;
            string validScanTicketFileFormat = this.validScanTicket.DocumentParameters.Format.Value;

            if (targetScanTicketFileFormat.Equals(validScanTicketFileFormat))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// When the reference ticket has no ContentType, any target content type is accepted.
        /// </summary>
        public bool IsValidOriginalMode()
        {
            // This is read before the null check below, so a target ticket without ContentType
            // throws NullReferenceException even when the reference ticket has none.
            string targetScanTicketContentType = this.targetScanTicket.DocumentParameters.ContentType.Value;

            //ContentTypeがnullの場合は常に原稿種類なしから実行する
            if (null == this.validScanTicket.DocumentParameters.ContentType) {
                return true;
            }

            string validScanTicketContentType = this.validScanTicket.DocumentParameters.ContentType.Value;

            if (targetScanTicketContentType.Equals(validScanTicketContentType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsValidRotation()
        {
            string targetScanTicketRotation = this.targetScanTicket.DocumentParameters.Rotation.Value;
            string validScanTicketRotation = this.validScanTicket.DocumentParameters.Rotation.Value;

            if (targetScanTicketRotation.Equals(validScanTicketRotation))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsValidInputSource()
        {
            string targetScanTicketInputSource = this.targetScanTicket.DocumentParameters.InputSource.Value;
            string validScanTicketInputSource = this.validScanTicket.DocumentParameters.InputSource.Value;

            if (targetScanTicketInputSource.Equals(validScanTicketInputSource))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// InputSize.Item is compared with object.Equals, so the result depends on the runtime
        /// type. Objects of a type that does not override Equals match only when both tickets hold
        /// the same instance.
        /// </summary>
        public bool IsValidInputSize()
        {
            object targetScanTicketInputSize = this.targetScanTicket.DocumentParameters.InputSize.Item;
            object validScanTicketInputSize = this.validScanTicket.DocumentParameters.InputSize.Item;

            if (targetScanTicketInputSize.Equals(validScanTicketInputSize))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
