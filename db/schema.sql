-- The tables and columns the module's SQL names, in their plainest form. Running it again
-- drops and recreates both schemas.
SET client_min_messages = warning;
DROP SCHEMA IF EXISTS mes CASCADE;
DROP SCHEMA IF EXISTS entiredba CASCADE;
CREATE SCHEMA entiredba;
CREATE SCHEMA mes;

CREATE TABLE entiredba.bs_producegroup (
    producegroupid integer PRIMARY KEY,
    siteid integer NOT NULL,
    producegroup varchar(30) NOT NULL,
    producegroup_desc varchar(100),
    data_valid char(1) NOT NULL DEFAULT 'Y'
);

CREATE TABLE entiredba.bs_route (
    routeid integer PRIMARY KEY,
    route_name varchar(50) NOT NULL,
    data_valid char(1) NOT NULL DEFAULT 'Y'
);

CREATE TABLE entiredba.bs_process (
    processid integer PRIMARY KEY,
    process_name varchar(50) NOT NULL
);

CREATE TABLE entiredba.bs_routedtl (
    routeid integer NOT NULL REFERENCES entiredba.bs_route,
    stepno integer NOT NULL,
    processid integer NOT NULL REFERENCES entiredba.bs_process,
    necessary_step char(1) NOT NULL DEFAULT '0',
    normal_step char(1) NOT NULL DEFAULT '0',
    PRIMARY KEY (routeid, stepno)
);

CREATE TABLE entiredba.bs_module_cfg (
    module_name varchar(30) NOT NULL,
    param_type varchar(30) NOT NULL,
    param_name varchar(50) NOT NULL,
    param_subitem varchar(30) NOT NULL,
    param_value varchar(100)
);

CREATE TABLE entiredba.bs_partnumber (
    partid integer PRIMARY KEY,
    part_number varchar(50) NOT NULL UNIQUE,
    part_desc1 varchar(100),
    part_desc2 varchar(100)
);

CREATE TABLE entiredba.bs_customer (
    customerid integer PRIMARY KEY,
    customer_code varchar(30) NOT NULL UNIQUE,
    customer_name varchar(100) NOT NULL
);

CREATE TABLE entiredba.bs_packspec (
    packspecid integer PRIMARY KEY,
    pack_spec varchar(50) NOT NULL UNIQUE,
    innerbox_capa integer,
    carton_capa integer,
    pallet_capa integer,
    remark varchar(200)
);

CREATE TABLE mes.rt_workorder (
    siteid integer NOT NULL,
    workorder varchar(30) PRIMARY KEY,
    workorder_type varchar(30),
    workorder_rule varchar(50),
    partid integer NOT NULL,
    version varchar(30),
    modelid integer,
    model_name varchar(50),
    sop varchar(50),
    bios varchar(30),
    burn_in_time integer,
    routeid integer,
    target_qty integer,
    plan_input_date timestamp(0),
    plan_output_date timestamp(0),
    workorder_status varchar(20),
    input_qty integer,
    output_qty integer,
    shortage_qty integer,
    scrap_qty integer,
    input_producegroupid integer,
    input_processid integer,
    output_processid integer,
    packspecid integer,
    customerid integer,
    purchasorder varchar(50),
    salesorder varchar(50),
    ecno varchar(50),
    parent_workorder varchar(30),
    remark varchar(500),
    modify_userid varchar(30),
    modify_datetime timestamp(0)
);

-- Every saved state of an order: the same columns as mes.rt_workorder.
CREATE TABLE mes.rt_workorder_log (LIKE mes.rt_workorder);

CREATE TABLE mes.rt_workorder_bom (
    workorder varchar(30) NOT NULL,
    item_partid integer NOT NULL REFERENCES entiredba.bs_partnumber,
    qty integer NOT NULL
);
