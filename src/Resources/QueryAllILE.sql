SELECT TOT.Store, ITM.Brand, ITM.Category, ITM.ItemType, ITM.ItemNo, ITM.Price, @MAINPIVOTSELECT@cast(TOT.SaldoAkhir as int) AS Total
FROM (SELECT [No_] AS ItemNo, [Brand] AS Brand, [Category] AS Category, [Item Type] AS ItemType, [Unit Price] AS Price
      FROM [@COMPANY@$Item]) ITM
INNER JOIN (SELECT [Location Code] AS Store, [Item No_] AS ItemNo, SUM([Quantity]) AS SaldoAkhir
      FROM [@COMPANY@$Item Ledger Entry]
      WHERE [Posting Date] <= '@ASOFDATE@'
      GROUP BY [Location Code], [Item No_]) TOT ON TOT.ItemNo = ITM.ItemNo
LEFT JOIN (SELECT [Location Code] AS Store, [Item No_] AS ItemNo, [Variant Code] AS VariantCode, [Quantity] AS Qty
      FROM [@COMPANY@$Item Ledger Entry]
      WHERE [Posting Date] <= '@ASOFDATE@') SRC
      PIVOT (SUM(Qty) FOR VariantCode IN (@VARIANTCODES@)) MAINPIVOT ON MAINPIVOT.Store = TOT.Store AND MAINPIVOT.ItemNo = ITM.ItemNo
WHERE ITM.ItemNo IS NOT NULL AND ITM.Category <> 'GWP'@TRIMZERO@
