#!/usr/bin/env python3
"""Writes db/10_tables.sql and db/20_crud.sql from the data classes in src/Data/Sige3.

For every class deriving from DBEntityBase<Sige3Database>:
  - a table: ID (identity), UPD and the FillProperties columns with the FillTypes types;
  - <T>_Insert(FillProperties order) -> new ID, <T>_Update(same + ID) and <T>_Delete(ID) -> rows
    found, <T>_Select / _SelectIncludingDeleteds(ID), <T>_SelectAll / _SelectAllIncludingDeleteds,
    <T>_GetUpdates(since); each SELECT reads the view r_<T>, whose columns are in InitFromReader ordinal order;
  - the <T>_SelectByref<Col>(value) procedures that the code names;
  - into 25_clist_bycolumn.sql, the list procedures whose name alone says the query:
    <T>_clist_Select[Row]By<Col>(value), one argument, Col a column of T (or ref<Col>): the live
    rows whose column equals the value (unless db/3x-9x_*.sql writes that procedure by hand).
Names longer than 64 characters are shortened as Sige3Database does (DataHelper.ShortName).
Run from the repository root: python3 db/gen.py
"""
import hashlib, os, re, sys

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
DATA = os.path.join(ROOT, 'src', 'Data', 'Sige3')
SQLT = {'long': 'BIGINT', 'int64': 'BIGINT', 'int': 'INT', 'int32': 'INT', 'int16': 'SMALLINT', 'short': 'SMALLINT',
        'string': 'LONGTEXT', 'bool': 'TINYINT(1)', 'boolean': 'TINYINT(1)', 'datetime': 'DATETIME(3)',
        'decimal': 'DECIMAL(19,6)', 'double': 'DOUBLE', 'single': 'FLOAT', 'float': 'FLOAT', 'byte[]': 'LONGBLOB'}


def short(name):
    if len(name) <= 64:
        return name
    return name[:55] + '_' + hashlib.md5(name.encode('utf-8')).hexdigest()[:8]


def body(text, start):
    """The text between the brace that follows start and its match."""
    i = text.index('{', start)
    depth = 0
    for j in range(i, len(text)):
        if text[j] == '{':
            depth += 1
        elif text[j] == '}':
            depth -= 1
            if depth == 0:
                return text[i + 1:j]
    raise ValueError('unbalanced')


def nocomments(t):
    t = re.sub(r'/\*.*?\*/', '', t, flags=re.S)
    return re.sub(r'//[^\n]*', '', t)


def classes():
    for f in sorted(os.listdir(DATA)):
        if not f.endswith('.cs'):
            continue
        t = nocomments(open(os.path.join(DATA, f), encoding='utf-8-sig', errors='replace').read())
        for m in re.finditer(r'class\s+(\w+)\s*:\s*(?:QuabeLor\.Data\.)?DBEntityBase\s*<\s*(?:QuabeLor\.Data\.Sige3\.)?Sige3Database\s*>', t):
            end = len(t)
            n = re.search(r'\bclass\s+\w+', t[m.end():])
            if n:
                end = m.end() + n.start()
            yield f, m.group(1), t[m.start():end]


def parse(name, t):
    props = re.findall(r'propriedades\.Add\(\s*"(\w+)"\s*\)', body(t, re.search(r'void\s+FillProperties\s*\(', t).start()))
    types = [x.split('.')[-1].lower() for x in re.findall(r'tipos\.Add\(\s*typeof\(\s*([\w.\[\]]+)\s*\)\s*\)', body(t, re.search(r'void\s+FillTypes\s*\(', t).start()))]
    if len(props) != len(types):
        raise ValueError('FillProperties/FillTypes differ')
    idm = re.search(r'override\s+(?:long|Int64|System\.Int64)\s+ID\s*\{\s*get\s*\{\s*return\s+(?:this\.)?(\w+)\s*;', t)
    idfield = idm.group(1) if idm else '_ID'
    rd = body(t, re.search(r'InitFromReader\s*\(', t).start())
    cols = {p.lower(): p for p in props}
    order = []
    for fm in re.finditer(r'(?:this\.)?(\w+)\s*=[^;]*?dr\.Get\w+\s*\(\s*(\d+)\s*\)', rd):
        field, ordinal = fm.group(1), int(fm.group(2))
        key = field.lstrip('_').lower()
        if field == idfield or key == 'id':
            col = 'ID'
        elif key in cols:
            col = cols[key]
        elif key == 'upd':
            col = 'UPD'
        else:
            raise ValueError('reader field %s' % field)
        order.append((ordinal, col))
    order.sort()
    if not order or [o for o, c in order] != list(range(len(order))):
        raise ValueError('reader ordinals')
    return props, types, [c for o, c in order]


def sqltype(t):
    return SQLT[t]


def main():
    tables, procs, byref, bycolop, bycol, clistnames = [], [], set(), {}, [], set()
    byhand = set()
    for f in os.listdir(os.path.join(ROOT, 'db')):
        if re.match(r'[3-9]\d_.*\.sql$', f):
            byhand.update(re.findall(r'CREATE PROCEDURE `(\w+)`', open(os.path.join(ROOT, 'db', f)).read()))
    for root, _, fs in os.walk(os.path.join(ROOT, 'src')):
        for f in fs:
            if f.endswith('.cs'):
                src = open(os.path.join(root, f), encoding='utf-8-sig', errors='replace').read()
                byref.update(re.findall(r'"(\w+_SelectByref\w+)"', src))
                for m in re.finditer(r'LoadFromSP\(\s*"(\w+)_clist_Select(?:Row)?By(\w+)"\s*,\s*(?:\(\w+\)\s*)?(?:[\w.]+|new\s+object\s*\[\s*\]\s*\{\s*(?:\(\w+\)\s*)?[\w.]+\s*\})\s*\)\s*;', src):
                    bycolop.setdefault(m.group(1), set()).add(m.group(2))
                    clistnames.add(m.group(0).split('"')[1])
    seen, skipped = set(), []
    for f, name, t in classes():
        if name in seen:
            continue
        try:
            props, types, reader = parse(name, t)
        except (ValueError, KeyError, AttributeError) as e:
            skipped.append('%s (%s): %s' % (name, f, e))
            continue
        seen.add(name)
        ptypes = dict(zip(props, types))
        hasdel = 'deleted' in ptypes
        coldefs = ['  `ID` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY', '  `UPD` DATETIME(3) NULL']
        coldefs += ['  `%s` %s NULL' % (p, 'INT' if p == 'deleted' else sqltype(ptypes[p])) for p in props if p.upper() not in ('ID', 'UPD')]
        view = short('r_' + name)
        tables.append('CREATE TABLE `%s` (\n%s\n) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;\nCREATE VIEW `%s` AS SELECT %s FROM `%s`;\n'
                      % (name, ',\n'.join(coldefs), view, ', '.join('`%s`' % c for c in reader), name))
        live = ' AND `deleted` <> 1' if hasdel else ''
        alive = ' WHERE `deleted` <> 1' if hasdel else ''
        pdecl = ', '.join('p_%s %s' % (p, 'INT' if p == 'deleted' else sqltype(ptypes[p])) for p in props)
        plist = ', '.join('p_%s' % p for p in props)
        clist = ', '.join('`%s`' % p for p in props)
        sets = ', '.join('`%s` = p_%s' % (p, p) for p in props)

        def proc(pname, params, sql):
            procs.append('CREATE PROCEDURE `%s`(%s)\nBEGIN\n%s\nEND$$\n' % (short(pname), params, sql))

        proc(name + '_Insert', pdecl, '  INSERT INTO `%s` (%s%s`UPD`) VALUES (%s%sNOW(3));\n  SELECT LAST_INSERT_ID();'
             % (name, clist, ', ' if props else '', plist, ', ' if props else ''))
        proc(name + '_Update', pdecl + (', ' if props else '') + 'p_ID BIGINT',
             '  UPDATE `%s` SET %s%s`UPD` = NOW(3) WHERE `ID` = p_ID;\n  SELECT ROW_COUNT();' % (name, sets, ', ' if props else ''))
        if hasdel:
            proc(name + '_Delete', 'p_ID BIGINT', '  UPDATE `%s` SET `deleted` = 1, `UPD` = NOW(3) WHERE `ID` = p_ID;\n  SELECT ROW_COUNT();' % name)
        else:
            proc(name + '_Delete', 'p_ID BIGINT', '  DELETE FROM `%s` WHERE `ID` = p_ID;\n  SELECT ROW_COUNT();' % name)
        proc(name + '_Select', 'p_ID BIGINT', '  SELECT * FROM `%s` WHERE `ID` = p_ID%s;' % (view, live))
        proc(name + '_SelectIncludingDeleteds', 'p_ID BIGINT', '  SELECT * FROM `%s` WHERE `ID` = p_ID;' % view)
        proc(name + '_SelectAll', '', '  SELECT * FROM `%s`%s ORDER BY `ID`;' % (view, alive))
        proc(name + '_SelectAllIncludingDeleteds', '', '  SELECT * FROM `%s` ORDER BY `ID`;' % view)
        proc(name + '_GetUpdates', 'p_since DATETIME(3)', '  SELECT * FROM `%s` WHERE `UPD` > p_since ORDER BY `ID`;' % view)
        low = {p.lower(): p for p in props}
        for op in sorted(bycolop.get(name, ())):
            col = low.get(op.lower()) or low.get('ref' + op.lower())
            for pn in ('%s_clist_SelectBy%s' % (name, op), '%s_clist_SelectRowBy%s' % (name, op)):
                if col and pn in clistnames and short(pn) not in byhand:
                    bycol.append('CREATE PROCEDURE `%s`(p_value %s)\nBEGIN\n  SELECT * FROM `%s` WHERE `%s` = p_value%s ORDER BY `ID`;\nEND$$\n'
                                 % (short(pn), sqltype(ptypes[col]), view, col, live))
        for b in sorted(byref):
            if b.startswith(name + '_SelectByref'):
                col = low.get(b[len(name + '_SelectBy'):].lower())
                if col:
                    proc(b, 'p_value %s' % sqltype(ptypes[col]),
                         '  SELECT * FROM `%s` WHERE `%s` = p_value%s ORDER BY `ID`;' % (view, col, live))
    head = '-- Generated by db/gen.py from src/Data/Sige3: do not edit by hand.\n'
    with open(os.path.join(ROOT, 'db', '10_tables.sql'), 'w') as o:
        o.write(head + '\n'.join(tables))
    with open(os.path.join(ROOT, 'db', '20_crud.sql'), 'w') as o:
        o.write(head + 'DELIMITER $$\n' + '\n'.join(procs) + 'DELIMITER ;\n')
    with open(os.path.join(ROOT, 'db', '25_clist_bycolumn.sql'), 'w') as o:
        o.write(head + 'DELIMITER $$\n' + '\n'.join(bycol) + 'DELIMITER ;\n')
    print('%d tables, %d procedures, %d by-column list procedures' % (len(tables), len(procs), len(bycol)))
    for s in skipped:
        print('skipped ' + s, file=sys.stderr)


if __name__ == '__main__':
    main()
