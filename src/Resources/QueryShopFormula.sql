SELECT ITM.Brand, ITM.Category, ITM.ItemType, ITM.ItemNo, ITM.Price, @MAINPIVOTSELECT@cast(TOT.SaldoAkhir as int) AS Total
FROM (SELECT [No_] AS ItemNo, [Brand] AS Brand, [Category] AS Category, [Item Type] AS ItemType, [Unit Price] AS Price
      FROM [@COMPANY@$Item]) ITM
INNER JOIN (SELECT MOV.ItemNo, SUM(MOV.Qty) AS SaldoAkhir
      FROM (SELECT [Item No_] AS ItemNo, [Quantity] AS Qty
      FROM [@COMPANY@$Item Ledger Entry]
      WHERE [Location Code] = '@LOCATION@' AND [Posting Date] <= '@ASOFDATE@'
      UNION ALL
      SELECT [No_], -[Outstanding Quantity]
      FROM [@COMPANY@$Sales Line Mirror]
      WHERE [Location Code] = '@LOCATION@' AND [Shipment Date] >= '@HMINUS6@' AND [Shipment Date] <= '@ASOFDATE@') MOV
      GROUP BY MOV.ItemNo) TOT ON TOT.ItemNo = ITM.ItemNo
LEFT JOIN (SELECT [Item No_] AS ItemNo, [Variant Code] AS VariantCode, [Quantity] AS Qty
      FROM [@COMPANY@$Item Ledger Entry]
      WHERE [Location Code] = '@LOCATION@' AND [Posting Date] <= '@ASOFDATE@'
      UNION ALL
      SELECT [No_], [Variant Code], -[Outstanding Quantity]
      FROM [@COMPANY@$Sales Line Mirror]
      WHERE [Location Code] = '@LOCATION@' AND [Shipment Date] >= '@HMINUS6@' AND [Shipment Date] <= '@ASOFDATE@') SRC
      PIVOT (SUM(Qty) FOR VariantCode IN (@VARIANTCODES@)) MAINPIVOT ON MAINPIVOT.ItemNo = ITM.ItemNo
WHERE ITM.ItemNo IS NOT NULL AND ITM.Category <> 'GWP'@TRIMZERO@
