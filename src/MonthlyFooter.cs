/*
 * Stamps each PDF page with a footer: when iTextSharp ends a page, a borderless two-column table
 * is drawn just under the bottom margin, with the page number on the left and an approval
 * signature line on the right.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;

public class MonthlyFooter : PdfPageEventHelper
{
    iTextSharp.text.Font footerFont = FontFactory.GetFont("Arial", 9);

    public override void OnEndPage(PdfWriter writer, Document document)
    {
        PdfPTable footerTbl = new PdfPTable(2);
        // Absolute drawing with WriteSelectedRows needs a fixed total width, so the table spans
        // the text area between the margins.
        footerTbl.TotalWidth = document.PageSize.Width - document.LeftMargin - document.RightMargin;
        footerTbl.SetWidths(new float[] { 50f, 50f });

        PdfPCell leftCell = new PdfPCell(new Phrase(String.Format("Page No {0}", writer.PageNumber), footerFont));
        leftCell.Border = 0;
        leftCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

        PdfPCell rightCell = new PdfPCell(new Phrase("Approved By : _________________________", footerFont));
        rightCell.Border = 0;
        rightCell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

        // These cells fill the single row; drawing all rows with its top edge 5 points below the
        // bottom margin makes the footer grow downward into the margin.
        footerTbl.AddCell(leftCell);
        footerTbl.AddCell(rightCell);

        // Draw at bottom
        footerTbl.WriteSelectedRows(0, -1, document.LeftMargin, document.BottomMargin - 5, writer.DirectContent);
    }

}
