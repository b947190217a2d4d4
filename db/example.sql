-- Example rows for branch HQ of src/App.config, for the README's start command.
INSERT INTO Bank VALUES ('HQ','MBB','Maybank','I'), ('HQ','CIMB','CIMB Bank','I');
INSERT INTO BankDetail VALUES ('HQ','MBB','514011','6100','3100'), ('HQ','CIMB','800123','6110','3110');
INSERT INTO Source VALUES ('HQ','JV','General journal',false,41), ('HQ','AJ','Approved journal',true,7);
INSERT INTO ModuleAccess VALUES ('HQ','GL','JV','S'), ('HQ','GL','AJ','S');
INSERT INTO Chart VALUES ('HQ','6100','Bank charges'), ('HQ','3100','Maybank control');
INSERT INTO CBBoth VALUES
 ('HQ','P','PV','PV0001','Q','MBB','514011','CQ1001','2026-12-02',1500.00,1.50,'A',true,false),
 ('HQ','P','PV','PV0002','Q','MBB','514011','CQ1002','2026-12-05',320.00,0.50,'A',true,false),
 ('HQ','P','PV','PV0003','Q','MBB','514011','CQ1003','2026-12-07',980.00,2.00,'A',true,false);
