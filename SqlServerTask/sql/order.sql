-- Orders (SqlServerTask/src/Order.cs; pages cn/products/checkOut, manage/Product/Checkout, cn/order/orderView,
-- manage/Order/OrderList, OrderView). The order id is Bll.Order.OrderID(), shared by the order and its line items.
-- aPay and aOrderState are the values of xml/orderSet.xml.
CREATE OR REPLACE TABLE db_orders (
  aOrderID VARCHAR(50) PRIMARY KEY,
  aUserID VARCHAR(50), aProID INT NOT NULL DEFAULT 0, aConsignee VARCHAR(100), aIsState TINYINT(1) NOT NULL DEFAULT 0,
  aCountry VARCHAR(100), asheng VARCHAR(100), acity VARCHAR(100), aAddress VARCHAR(200), aPostCode VARCHAR(20),
  aEmail VARCHAR(100), aTelPhone VARCHAR(50), aMobile VARCHAR(50), aDelivery INT NOT NULL DEFAULT 0,
  aPay INT NOT NULL DEFAULT 0, aPayState TINYINT(1) NOT NULL DEFAULT 0,
  aOrderDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, aSendDate DATETIME NULL,
  aTotalPrice DECIMAL(18,2) NOT NULL DEFAULT 0, aOrderState INT NOT NULL DEFAULT 0,
  ProName TEXT, ProNumber INT, Remark TEXT
);
CREATE OR REPLACE TABLE db_lineitem (
  aItemID INT AUTO_INCREMENT PRIMARY KEY,
  aOrderID VARCHAR(50) NOT NULL, aProductID INT NOT NULL, aQuantity INT NOT NULL, aPrice DECIMAL(18,2) NOT NULL,
  KEY (aOrderID)
);

DELIMITER //
CREATE OR REPLACE PROCEDURE p_order(IN aOrderID VARCHAR(50), IN aConsignee VARCHAR(100), IN aemail VARCHAR(100),
  IN aaddress VARCHAR(200), IN asheng VARCHAR(100), IN acity VARCHAR(100), IN apostcode VARCHAR(20), IN atelphone VARCHAR(50),
  IN amobile VARCHAR(50), IN apay INT, IN atotalprice DECIMAL(18,2), IN ProName TEXT, IN ProNumber INT, IN Remark TEXT)
BEGIN
  INSERT INTO db_orders (aOrderID, aConsignee, aEmail, aAddress, asheng, acity, aPostCode, aTelPhone, aMobile, aPay,
      aTotalPrice, ProName, ProNumber, Remark)
    VALUES (aOrderID, aConsignee, aemail, aaddress, asheng, acity, apostcode, atelphone, amobile, COALESCE(apay, 0),
      COALESCE(atotalprice, 0), ProName, ProNumber, Remark);
END//

-- One page of orders, newest first; @recordcount: all orders.
CREATE OR REPLACE PROCEDURE get_orders(IN newpageindex INT, IN pagesize INT, OUT recordcount BIGINT)
BEGIN
  DECLARE skip INT DEFAULT GREATEST(newpageindex - 1, 0) * pagesize;
  SELECT COUNT(*) INTO recordcount FROM db_orders;
  SELECT aOrderID, aConsignee, aEmail, aTotalPrice, aOrderDate, aOrderState, aPay FROM db_orders
    ORDER BY aOrderDate DESC, aOrderID DESC LIMIT skip, pagesize;
END//

-- The orders of one member (account: his e-mail, the order's aEmail), newest first, as db_orders elements for orderList.xsl.
CREATE OR REPLACE PROCEDURE spOrderXmlList(IN account VARCHAR(50))
BEGIN
  SELECT CONCAT('<db_orders>', xmlElement('aOrderID', o.aOrderID), xmlElement('aOrderDate', o.aOrderDate),
    xmlElement('aTotalPrice', o.aTotalPrice), xmlElement('aPay', o.aPay), xmlElement('aOrderState', o.aOrderState), '</db_orders>') AS XML_F52E2B61
  FROM db_orders o WHERE o.aEmail = account ORDER BY o.aOrderDate DESC, o.aOrderID DESC;
END//

-- The table-valued functions F_OrderView and F_OrderItem (the stand-in calls them as procedures).
-- ProName and ProNumber: the line items (name price x quantity, one a line) and their count, unless the order has its own (ProNumber 0 is unset).
CREATE OR REPLACE PROCEDURE F_OrderView(IN aorderid VARCHAR(50))
BEGIN
  SELECT o.aConsignee, o.aAddress AS aaddress, o.aPostCode AS apostcode, o.aEmail AS aemail, o.aTelPhone AS atelphone,
    o.aMobile AS amobile, o.aOrderState AS aorderstate, o.aTotalPrice AS atotalprice,
    COALESCE(o.ProName, SUBSTRING(GROUP_CONCAT(CONCAT(CHAR(13, 10 USING utf8mb4), p.aPName, ' ', i.aPrice, ' x ', i.aQuantity)
      ORDER BY i.aItemID SEPARATOR ''), 3)) AS ProName,
    COALESCE(NULLIF(o.ProNumber, 0), SUM(i.aQuantity)) AS ProNumber, o.Remark
  FROM db_orders o LEFT JOIN db_lineitem i ON i.aOrderID = o.aOrderID LEFT JOIN db_product p ON p.ID = i.aProductID
  WHERE o.aOrderID = aorderid GROUP BY o.aOrderID;
END//

CREATE OR REPLACE PROCEDURE F_OrderItem(IN aorderid VARCHAR(50))
BEGIN
  SELECT i.*, p.aPName FROM db_lineitem i LEFT JOIN db_product p ON p.ID = i.aProductID WHERE i.aOrderID = aorderid ORDER BY i.aItemID;
END//

-- The order (one db_orders element) and its line items (db_lineitem elements with the product name) for orderDetail.xsl.
CREATE OR REPLACE PROCEDURE spOrderXmlDetail(IN orderId VARCHAR(50))
BEGIN
  SELECT CONCAT('<db_orders>', xmlElement('aOrderID', o.aOrderID), xmlElement('aEmail', o.aEmail), xmlElement('aConsignee', o.aConsignee),
    xmlElement('asheng', o.asheng), xmlElement('acity', o.acity), xmlElement('aAddress', o.aAddress), xmlElement('aPostCode', o.aPostCode),
    xmlElement('aTelPhone', o.aTelPhone), xmlElement('aMobile', o.aMobile), xmlElement('aPay', o.aPay), xmlElement('aOrderDate', o.aOrderDate),
    xmlElement('aTotalPrice', o.aTotalPrice), xmlElement('aOrderState', o.aOrderState), '</db_orders>') AS XML_F52E2B61
  FROM db_orders o WHERE o.aOrderID = orderId
  UNION ALL
  SELECT CONCAT('<db_lineitem>', xmlElement('aProductID', i.aProductID), xmlElement('aPName', p.aPName), xmlElement('aPrice', i.aPrice),
    xmlElement('aQuantity', i.aQuantity), '</db_lineitem>')
  FROM db_lineitem i LEFT JOIN db_product p ON p.ID = i.aProductID WHERE i.aOrderID = orderId;
END//
DELIMITER ;
