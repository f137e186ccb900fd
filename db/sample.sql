-- A small sample data set. The user's site is 1.
INSERT INTO entiredba.bs_producegroup VALUES
    (1, 1, 'LINE-A', 'Assembly line A', 'Y'),
    (2, 1, 'LINE-B', 'Assembly line B', 'Y'),
    (3, 1, 'LINE-C', 'Closed line', 'N'),
    (4, 2, 'LINE-A', 'Line A of site 2', 'Y'),
    (5, 2, 'LINE-X', 'Line of site 2', 'Y');

INSERT INTO entiredba.bs_process VALUES
    (1, 'SMT'), (2, 'DIP'), (3, 'REWORK'), (4, 'TEST'), (5, 'PACK');

INSERT INTO entiredba.bs_route VALUES
    (1, 'MAIN', 'Y'), (2, 'LITE', 'Y'), (3, 'OLD', 'N');

INSERT INTO entiredba.bs_routedtl VALUES
    (1, 40, 4, '0', '0'),
    (1, 10, 1, '1', '0'),
    (1, 30, 3, '0', '1'),
    (1, 20, 2, '0', '0'),
    (1, 50, 5, '1', '0'),
    (2, 10, 2, '0', '0'),
    (2, 20, 5, '0', '0'),
    (2, 30, 4, '1', '0'),
    (3, 10, 1, '0', '0');

INSERT INTO entiredba.bs_module_cfg VALUES
    ('PMG', 'WO Rule', 'Standard', 'Necessary', 'Version'),
    ('PMG', 'WO Rule', 'Standard', 'Necessary', 'Customer'),
    ('PMG', 'WO Rule', 'Standard', 'Necessary', 'P/O'),
    ('PMG', 'WO Rule', 'Standard', 'Necessary', 'Parent Work order'),
    ('PMG', 'WO Rule', 'Burn-In', 'Necessary', 'Burn In Time'),
    ('PMG', 'WO Rule', 'Burn-In', 'Necessary', 'SOP'),
    ('PMG', 'WO Rule', 'Burn-In', 'Necessary', 'Package Specification'),
    ('PMG', 'WO Rule', 'Simple', 'Description', 'No field required'),
    ('QC', 'WO Rule', 'Inspection', 'Necessary', 'Remark');

INSERT INTO entiredba.bs_partnumber VALUES
    (1, 'PN-1000', 'Main board', 'Main board rev. A'),
    (2, 'PN-1001', 'Main board', 'Main board rev. B'),
    (3, 'PN-2000', 'Power module', '12 V power module'),
    (4, 'AX-100', 'Cable', 'Flat cable 20 cm');

INSERT INTO entiredba.bs_customer VALUES
    (1, 'C001', 'Acme'), (2, 'C002', 'Globex'), (3, 'G100', 'Initech');

INSERT INTO entiredba.bs_packspec VALUES
    (1, 'SPEC-A', 10, 50, 500, 'Small box'),
    (2, 'SPEC-B', 20, 100, 1000, 'Large box');

INSERT INTO mes.rt_workorder VALUES
    (1, 'WO-0001', 'Normal', 'Standard', 1, 'V1', 0, 'MB-1', 'SOP-7', 'N/A', 24, 1, 100,
     '2026-11-02', '2026-11-09', 'Release', 10, 5, 0, 0, 1, 1, 4, 1, 1,
     'PO-11', 'SO-21', 'EC-3', 'WO-0003', 'First order', 'admin', '2026-11-01 08:00:00'),
    (1, 'WO-0002', 'Rework', 'Burn-In', 1, 'V2', 0, 'MB-1', 'SOP-8', 'N/A', 0, 2, 50,
     '2026-12-01', '2026-12-05', 'Initial', 0, 0, 0, 0, 2, 2, 5, NULL, NULL,
     NULL, NULL, NULL, NULL, NULL, 'admin', '2026-11-20 08:00:00'),
    (1, 'WO-0003', 'Normal', 'Simple', 2, 'V1', 0, 'MB-2', NULL, 'N/A', 12, 2, 30,
     '2026-10-01', '2026-10-03', 'Closed', 30, 30, 0, 0, 2, 2, 5, 2, 2,
     NULL, NULL, NULL, NULL, NULL, 'admin', '2026-10-01 08:00:00'),
    (1, 'WO-0004', 'Sample', 'Simple', 1, 'V1', 0, 'MB-1', NULL, 'N/A', 48, 1, 5,
     '2026-10-15', '2026-10-16', 'Release', 5, 0, 0, 0, 1, 2, 4, NULL, 3,
     NULL, NULL, NULL, NULL, NULL, 'admin', '2026-10-15 08:00:00');

INSERT INTO mes.rt_workorder_log SELECT * FROM mes.rt_workorder;

INSERT INTO mes.rt_workorder_bom VALUES
    ('WO-0001', 3, 2), ('WO-0001', 4, 1);
