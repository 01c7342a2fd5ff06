-- the plainest data the site needs to start: settings of shop 1 in en (0) and fa (1), and the admin account
INSERT INTO TSettingCms (id, ShopID, Lang, CoName, CoTitle, PageTitle, Email, Logo)
  VALUES (1, 1, 0, 'RAD Shop', 'RAD Shop', 'RAD Shop', 'shop@localhost', 'logo.png'),
         (2, 1, 1, 'فروشگاه راد', 'فروشگاه راد', 'فروشگاه راد', 'shop@localhost', 'logo.png')
  ON DUPLICATE KEY UPDATE id = id;
INSERT INTO TSettingEshop (Id, ShopID, Lang) VALUES (1, 1, 0), (2, 1, 1) ON DUPLICATE KEY UPDATE Id = Id;
INSERT INTO TAdmin (PID, ShopID, UserName, Password, Pin) VALUES (1, 1, 'admin', 'admin', '1234') ON DUPLICATE KEY UPDATE PID = PID;
INSERT INTO TMerchants (Id, ShopID, Code, MID) VALUES (1, 1, '1', '') ON DUPLICATE KEY UPDATE Id = Id;
-- the home menu item of each language (the product pages' breadcrumb starts from it)
INSERT INTO TMenu (MenuID, ShopID, Lang, Type, Text, Status, Permission) VALUES (1, 1, 0, 101, 'Home', 1, ',-100,'), (2, 1, 1, 101, 'خانه', 1, ',-100,')
  ON DUPLICATE KEY UPDATE MenuID = MenuID;
