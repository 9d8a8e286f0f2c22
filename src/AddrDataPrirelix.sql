-- 地址查询（AddressVerifyFrm）的五级行政区划数据库 AddrDataPrirelix.dll 由本文件生成：
--   python3 -c "import sqlite3; c = sqlite3.connect('src/AddrDataPrirelix.dll'); c.executescript(open('src/AddrDataPrirelix.sql', encoding='utf-8').read()); c.commit()"
-- 编码为国家统计局统计用区划代码（省2位、地市4位、区县6位、乡镇街道9位、村居12位），以文本保存，子级以编码关联上级。
-- 只含少量真实区划：两个省级，一个省下两个地市，北京市东城区东华门街道下两个社区。

CREATE TABLE province(code TEXT, name TEXT);
CREATE TABLE city(code TEXT, name TEXT, provinceCode TEXT);
CREATE TABLE area(code TEXT, name TEXT, provinceCode TEXT, cityCode TEXT);
CREATE TABLE street(code TEXT, name TEXT, provinceCode TEXT, cityCode TEXT, areaCode TEXT);
CREATE TABLE village(code TEXT, name TEXT, provinceCode TEXT, cityCode TEXT, areaCode TEXT, streetCode TEXT);

INSERT INTO province(code, name) VALUES
    ('11', '北京市'),
    ('13', '河北省');

INSERT INTO city(code, name, provinceCode) VALUES
    ('1101', '市辖区', '11'),
    ('1301', '石家庄市', '13'),
    ('1302', '唐山市', '13');

INSERT INTO area(code, name, provinceCode, cityCode) VALUES
    ('110101', '东城区', '11', '1101'),
    ('110102', '西城区', '11', '1101'),
    ('130102', '长安区', '13', '1301'),
    ('130202', '路南区', '13', '1302');

INSERT INTO street(code, name, provinceCode, cityCode, areaCode) VALUES
    ('110101001', '东华门街道', '11', '1101', '110101'),
    ('110101002', '景山街道', '11', '1101', '110101');

INSERT INTO village(code, name, provinceCode, cityCode, areaCode, streetCode) VALUES
    ('110101001001', '多福巷社区居委会', '11', '1101', '110101', '110101001'),
    ('110101001002', '银闸社区居委会', '11', '1101', '110101', '110101001');
